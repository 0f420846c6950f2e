/*
 * When the player's collider enters, spawns the turbo effect prefab and destroys this pickup, so
 * it triggers once.
 */
using System;
using UnityEngine;

[Serializable]
public class Turbo_Trigger : MonoBehaviour
{
    public GameObject effect_turbo;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "player_collider")
        {
            Instantiate(effect_turbo);
            Destroy(gameObject);
        }
    }
}
