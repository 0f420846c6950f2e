/*
 * Destroys its GameObject at start with a 4-in-9 chance, because Range(1, 10) returns 1 to 9.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Destroy_Random : MonoBehaviour
{
    public void Start()
    {
        if (UnityEngine.Random.Range(1, 10) < 5)
            Destroy(gameObject);
    }
}
