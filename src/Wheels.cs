/*
 * Spins the object about its x axis at 90000 degrees per second, starting five seconds after
 * Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Wheels : MonoBehaviour
{
    public bool started;

    public virtual IEnumerator Start()
    {
        started = false;
        yield return new WaitForSeconds(5);
        started = true;
    }

    public virtual void Update()
    {
        if (started)
            transform.Rotate(Vector3.right*90000*Time.deltaTime);
    }
}
