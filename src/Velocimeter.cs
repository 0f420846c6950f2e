/*
 * Shows the player's rigidbody speed in km/h (metres per second times 3.6) as a whole number on a
 * TextMesh every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Velocimeter : MonoBehaviour
{
    public float speed;
    public GameObject player;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
    }

    public virtual void Update()
    {
        speed = player.GetComponent<Rigidbody>().velocity.magnitude*3.6f;
        GetComponent<TextMesh>().text = speed.ToString("f0");
    }
}
