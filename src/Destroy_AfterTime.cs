/*
 * Destroys its own GameObject once time seconds have passed since Start, one second by default.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Destroy_AfterTime : MonoBehaviour
{
    public float time = 1f;
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);    
    }
}
