/*
 * Pauses gameplay from a UI call or from the Escape key: it freezes time, stops the player's
 * audio, sets Controller's flags and spawns the pause prefab.
 */
using System;
using UnityEngine;

[Serializable]
public class Canvas_GamePlay : MonoBehaviour
{
    public GameObject pause;
    public GameObject player;
    [NonSerialized]
    public static int siren;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
        siren = PlayerPrefs.GetInt("siren");
    }

    public virtual void Pause()
    {
        // Once paused, further Escape presses do nothing, so only one pause prefab is created.
        if (!Controller.paused)
        {
            GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
            // A time scale of 0 halts deltaTime-driven movement and scaled WaitForSeconds
            // coroutines.
            Time.timeScale = 0;
            player.GetComponent<AudioSource>().Stop();
            Controller.paused = true;
            Controller.can_play = false;
            Instantiate(pause);
        }
    }

    public virtual void Siren()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Pause();
        }
    }
}
