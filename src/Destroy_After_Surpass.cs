/*
 * Destroys the object on the first frame it is more than distance units behind Player_Object along
 * the z axis, 80 units by default.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Destroy_After_Surpass : MonoBehaviour
{
    public float distance = 80f;
    public GameObject player;
    public void Start() => player = GameObject.Find("Player_Object");
    public void Update()
    {
        if (transform.position.z < player.transform.position.z - distance)
            Destroy(gameObject);
    }
}
