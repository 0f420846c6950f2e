/*
 * Eases the object sideways toward one of four preset x positions, chosen by the shared static
 * position, using SmoothDamp over about smoothTime seconds; y and z stay unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Position : MonoBehaviour
{
    public float position_01;
    public float position_02;
    public float position_03;
    public float position_04;
    /// <summary>
    /// Velocity state that SmoothDamp reads and rewrites by ref each frame; its starting value acts
    /// as an initial sideways speed.
    /// </summary>
    public float yVelocity = 0.3f;
    public float smoothTime = 0.3f;

    [NonSerialized]
    public static int position = 2;

    public virtual void Update()
    {
        if (position == 1)
        {
            var new_x = Mathf.SmoothDamp(transform.position.x, position_01, ref yVelocity, smoothTime);
            transform.position = new Vector3(new_x, transform.position.y, transform.position.z);
        }

        if (position == 2)
        {
            var new_x = Mathf.SmoothDamp(transform.position.x, position_02, ref yVelocity, smoothTime);
            transform.position = new Vector3(new_x, transform.position.y, transform.position.z);
        }

        if (position == 3)
        {
            var new_x = Mathf.SmoothDamp(transform.position.x, position_03, ref yVelocity, smoothTime);
            transform.position = new Vector3(new_x, transform.position.y, transform.position.z);
        }

        if (position == 4)
        {
            var new_x = Mathf.SmoothDamp(transform.position.x, position_04, ref yVelocity, smoothTime);
            transform.position = new Vector3(new_x, transform.position.y, transform.position.z);
        }
    }
}
