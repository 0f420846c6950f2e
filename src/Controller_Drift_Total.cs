/*
 * Resets the shared drift total to zero on start and shows it as a whole number in the attached
 * Text every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Controller_Drift_Total : MonoBehaviour
{
    [NonSerialized]
    public static int drift_total;

    public virtual void Start()
    {
        drift_total = 0;
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = drift_total.ToString("f0");
    }
}
