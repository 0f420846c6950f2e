/*
 * When the player's collider passes through during play, spawns the effect prefab and destroys
 * this detector, so it fires once.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle_Surpass_Detector : MonoBehaviour
{
    public GameObject effect;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (Controller.can_play && other.transform.tag == "player_collider")
        {
            Instantiate(effect);
            Destroy(gameObject);
        }
    }
}
