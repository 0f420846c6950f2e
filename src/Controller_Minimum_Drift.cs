/*
 * Sets the shared minimum drift to 400 per level on start, so level 3 gives 1200, and shows it
 * every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Controller_Minimum_Drift : MonoBehaviour
{
    [NonSerialized]
    public static float minimum_drift;

    public virtual void Start()
    {
        minimum_drift = Controller.level*400;
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = minimum_drift.ToString("f0");
    }
}
