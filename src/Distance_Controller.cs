/*
 * Shows the shared static distance with no decimals in the attached Text every frame; Start also
 * caches the player object, found by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Distance_Controller : MonoBehaviour
{
    [NonSerialized]
    public static float distance;
    public GameObject player;
    public bool shade;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = distance.ToString("f0");
    }
}
