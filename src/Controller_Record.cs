/*
 * Loads the saved record from PlayerPrefs into a shared static, giving 0 when the key is absent,
 * and shows it in a Text every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Controller_Record : MonoBehaviour
{
    [NonSerialized]
    public static int record;

    public virtual void Start()
    {
        record = PlayerPrefs.GetInt("record");
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = record.ToString("f0");
    }
}
