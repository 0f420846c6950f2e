/*
 * Drives a traffic vehicle forward, raising its speed toward a cap and, after Crash, lowering it
 * to zero. Sensors flagged FR or FL turn the root object while they touch the road. The vehicle is
 * destroyed once it falls 20 units behind the player, and all of this runs only while play is
 * allowed.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicles_AI : MonoBehaviour
{
    public bool FR;
    public bool FL;
    public bool center;
    /// <summary>
    /// Degrees per second, so one second of road contact turns the vehicle 40 degrees.
    /// </summary>
    float turn_speed = 40;
    public float speed = 10;
    float speed_max = 10;
    public bool crashed;
    public GameObject player;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
        crashed = false;
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.transform.tag == "road")
        {
            if (FR)
            {
                var angles = transform.root.eulerAngles;
                angles.y = angles.y - (turn_speed*Time.deltaTime);
                transform.root.eulerAngles = angles;
            }

            if (FL)
            {
                var angles = transform.root.eulerAngles;
                angles.y = angles.y + (turn_speed*Time.deltaTime);
                transform.root.eulerAngles = angles;
            }
        }
    }

    public virtual void Crash()
    {
        crashed = true;
    }

    public virtual void Update()
    {
        if (Controller.can_play)
        {
            if (center)
                GetComponent<Rigidbody>().AddForce(Physics.gravity*GetComponent<Rigidbody>().mass);

            // Speed climbs 4 per second up to 10. Once crashed it also loses 20 per second, a net
            // fall of 16 below the cap, and the clamp stops it at zero.
            if (!(speed >= speed_max))
                speed += 4*Time.deltaTime;

            if (crashed && !(speed <= 0))
                speed -= 20*Time.deltaTime;

            if (!(speed >= 0))
                speed = 0;

            if (center)
                transform.Translate(0f, 0f, speed*Time.deltaTime);

            if (!(transform.position.z >= player.transform.position.z - 20))
                Destroy(gameObject);
        }
    }
}
