/*
 * Picks one of four audio clips by the shared sound index, restarts playback and saves the index
 * to PlayerPrefs. A stored 0, which is also what a missing key returns, becomes 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound_Controller : MonoBehaviour
{
    [NonSerialized]
    public static int sound = 1;
    public AudioClip audio_01;
    public AudioClip audio_02;
    public AudioClip audio_03;
    public AudioClip audio_04;

    public virtual void Start()
    {
        sound = PlayerPrefs.GetInt("sound");

        if (sound == 0)
            sound = 1;

        Sound_Update();
    }

    public virtual void Sound_Update()
    {
        // Any index outside 1 to 4 keeps the current clip and just restarts it.
        GetComponent<AudioSource>().Stop();

        if (sound == 1)
            GetComponent<AudioSource>().clip = audio_01;

        if (sound == 2)
            GetComponent<AudioSource>().clip = audio_02;

        if (sound == 3)
            GetComponent<AudioSource>().clip = audio_03;

        if (sound == 4)
            GetComponent<AudioSource>().clip = audio_04;

        GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("sound", sound);
    }
}
