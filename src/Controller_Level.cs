/*
 * Shows Controller.level in the attached Text every frame for as long as the level flag stays
 * true.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Controller_Level : MonoBehaviour
{
    public bool level = true;

    public virtual void Update()
    {
        if (level)
            GetComponent<Text>().text = Controller.level.ToString("f0");
    }
}
