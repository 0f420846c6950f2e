/*
 * Toggles a siren sound on the attached AudioSource and saves the on/off state in PlayerPrefs
 * under "siren", so Start can restore it on the next run.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Siren : MonoBehaviour
{
    [NonSerialized]
    public static int siren;

    public virtual void Start()
    {
        siren = PlayerPrefs.GetInt("siren");

        if (siren == 1)
            GetComponent<AudioSource>().Play();
        else
            GetComponent<AudioSource>().Stop();
    }

    public virtual void Siren()
    {
        if (siren == 0)
        {
            siren = 1;
            GetComponent<AudioSource>().Play();
        }
        else
        {
            siren = 0;
            GetComponent<AudioSource>().Stop();
        }

        PlayerPrefs.SetInt("siren", siren);
    }
}
