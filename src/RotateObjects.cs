/*
 * Turns the object each frame about the axis named by angle, which must be exactly X, Y or Z, and
 * any other string leaves it still.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class RotateObjects : MonoBehaviour
{
    public string angle;
    public int rotationSpeed = 160;

    public void Update()
    {
        if (angle == "X")
        {
            Vector3 angles_x = transform.eulerAngles;
            // The X case does not spin smoothly: each frame picks a new whole-number angle from 1
            // to 299.
            angles_x.x = UnityEngine.Random.Range(1, 300);
            transform.eulerAngles = angles_x; 
        }
        if (angle == "Y")
        {
            Vector3 angles_y = transform.eulerAngles;
            // This is degrees per second times frame time, so at the default of 160 one full turn
            // takes 360 / 160 = 2.25 seconds.
            angles_y.y = angles_y.y + rotationSpeed * Time.deltaTime;
            transform.eulerAngles = angles_y; 
        }
        if (angle == "Z")
        {
            Vector3 angles_z = transform.eulerAngles;
            angles_z.z = angles_z.z + rotationSpeed * Time.deltaTime;
            transform.eulerAngles = angles_z; 
        }
    }
}
