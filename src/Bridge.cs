/*
 * Removes its GameObject at start with a 3-in-9 chance, because Range(1, 10) returns a whole
 * number from 1 to 9.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Bridge : MonoBehaviour
{
    public void Start()
    {
        if (UnityEngine.Random.Range(1, 10) < 4)
            Destroy(gameObject);  
    }
}
