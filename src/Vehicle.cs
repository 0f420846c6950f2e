/*
 * On start, places the vehicle at one of three preset local x positions chosen at random, keeping
 * its y and z.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle : MonoBehaviour
{
    public int position = 1;
    public float position_01;
    public float position_02;
    public float position_03;

    public virtual void Start()
    {
        // The integer Range excludes its maximum, so this gives 1, 2 or 3 with equal odds.
        position = UnityEngine.Random.Range(1, 4);

        if (position == 1)
        {
            var pos = transform.localPosition;
            pos.x = position_01;
            transform.localPosition = pos;
        }

        if (position == 2)
        {
            var pos = transform.localPosition;
            pos.x = position_02;
            transform.localPosition = pos;
        }

        if (position == 3)
        {
            var pos = transform.localPosition;
            pos.x = position_03;
            transform.localPosition = pos;
        }
    }
}
