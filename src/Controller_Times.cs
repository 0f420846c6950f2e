/*
 * Shows the shared multiplier as "X" followed by its value, such as X3, and resets it to 1
 * whenever this component starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Controller_Times : MonoBehaviour
{
    [NonSerialized]
    public static int times = 1;

    public virtual void Start()
    {
        times = 1;
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = ("X" + times.ToString("f0"));
    }
}
