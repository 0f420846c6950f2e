/*
 * Declares a component whose Start and Update methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle_Test : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
