/*
 * Holds a reference to a shield GameObject; its Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Shield : MonoBehaviour
{
    public GameObject shield;

    public virtual void Update()
    {
    }
}
