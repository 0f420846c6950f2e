/*
 * Ends the run on contact with a vehicle. Speed is converted to km/h each frame. Contact above 100
 * km/h crashes at once, while contact at up to 100 km/h uses one life per physics step and crashes
 * once no lives are left. Crash plays a sound, swaps UI objects and spawns the restart scoretable
 * after one second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Player_Collision : MonoBehaviour
{
    public bool crashed;
    public GameObject scoretable_restart;
    public GameObject canvas_buttons;
    public GameObject handle;
    public GameObject cracked_screen;
    public GameObject player;
    public float player_speed;
    public int player_life = 4;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
        crashed = false;
    }

    public virtual void Update()
    {
        // Metres per second times 3.6 gives km/h, so 30 m/s becomes 108.
        player_speed = player.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.transform.tag == "vehicle")
        {
            if (!(player_speed <= 100) && !crashed)
            {
                crashed = true;
                StartCoroutine(Crash());
            }

            // Above 100 the branch above has already set crashed, so this branch only runs at up
            // to 100. Starting from 4 lives, the fifth contact step crashes.
            if (!(player_speed > 200) && !crashed)
                if (player_life >= 1)
                    player_life--;
                else
                {
                    crashed = true;
                    StartCoroutine(Crash());
                }
        }
    }

    public virtual IEnumerator Crash()
    {
        GetComponent<AudioSource>().Play();
        canvas_buttons.SetActive(false);
        cracked_screen.SetActive(true);
        handle.SetActive(false);
        yield return new WaitForSeconds(1);
        Instantiate(scoretable_restart);
    }
}
