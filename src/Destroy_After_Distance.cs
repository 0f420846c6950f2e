/*
 * Removes objects left far behind the player: after a 0.1 second delay it finds Player_Object,
 * then checks the distance every 0.4 seconds instead of every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Destroy_After_Distance : MonoBehaviour
{
    public GameObject player;
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);
        player = GameObject.Find("Player_Object");
        StartCoroutine(Check_Distance());   
    }
    public IEnumerator Check_Distance()
    {
        while (true)
        {
            // This fires once the object lies more than 800 units behind the player along z, and
            // the loop ends when the object is destroyed.
            if (transform.position.z < player.transform.position.z - 800)
                Destroy(gameObject);    
            yield return new WaitForSeconds(0.4f);
        }
    }
}
