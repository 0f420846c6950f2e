/*
 * Plays short sound effects through the AudioSource on the same GameObject, one public method per
 * clip, so UI events or other scripts can trigger them, and keeps a single instance alive across
 * scene loads through the static kept field.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Audio_Controller : MonoBehaviour
{
    public AudioClip click;
    public AudioClip swipe;
    public AudioClip money;
    public AudioClip tune;
    public AudioClip paint;
    public AudioClip powerup;
    public AudioClip cant;
    [NonSerialized]
    public static Audio_Controller kept;
    public void Start()
    {
        // Keeps one audio player alive across scene loads; a copy in a scene loaded later goes.
        if (kept && kept != this) { Destroy(gameObject); return; }
        kept = this;
        UnityEngine.Object.DontDestroyOnLoad(gameObject);   
    }
    public void Audio_Click()
    {
        // PlayOneShot lets clips overlap instead of cutting off a sound that is still playing, and
        // the AudioSource is looked up again on every call.
        GetComponent<AudioSource>().PlayOneShot(click);     
    }
    public void Audio_Swipe()
    {
        GetComponent<AudioSource>().PlayOneShot(swipe);     
    }
    public void Audio_Money()
    {
        GetComponent<AudioSource>().PlayOneShot(money);     
    }
    public void Audio_Tune()
    {
        GetComponent<AudioSource>().PlayOneShot(tune);      
    }
    public void Audio_Paint()
    {
        GetComponent<AudioSource>().PlayOneShot(paint);     
    }
    public void Audio_PowerUp()
    {
        GetComponent<AudioSource>().PlayOneShot(powerup);   
    }
    public void Audio_Cant()
    {
        GetComponent<AudioSource>().PlayOneShot(cant);      
    }
}
