/*
 * Copies the target's world position and rotation onto this object every frame, so it moves as if
 * rigidly attached to the target.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Follow_Target : MonoBehaviour
{
    public GameObject target;
    public void Start()
    {
    }
    public void Update()
    {
        transform.position = target.transform.position;
        transform.rotation = target.transform.rotation; 
    }
}
