/*
 * Moves a roadblock forward along its local z axis. After one second it turns the block around if
 * it sits left of x -1. Any trigger contact plays its animation and sound and destroys it 0.6
 * seconds later. The block is also removed once it falls 40 units behind the player.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RoadBlock_01 : MonoBehaviour
{
    public GameObject player;
    public bool move = true;
    public bool center;
    public GameObject roadblock;

    public virtual IEnumerator Start()
    {
        if (center)
        {
            var pos = transform.position;
            pos.x = 0f;
            transform.position = pos;
        }

        player = GameObject.Find("Player_Object");
        yield return new WaitForSeconds(1);

        if (move)
        {
            // A yaw of 180 reverses the local forward direction that Translate moves along in
            // Update.
            if (!(transform.position.x >= -1))
            {
                var rot = transform.eulerAngles;
                rot.y = 180f;
                transform.eulerAngles = rot;
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        roadblock.GetComponent<Animation>().Play();
        GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.6f);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
        if (move)
            transform.Translate(0f, 0f, 20 * Time.deltaTime);

        if (!(transform.position.z >= player.transform.position.z - 40))
            Destroy(gameObject);
    }
}
