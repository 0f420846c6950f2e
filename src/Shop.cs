/*
 * Holds the shop's shared vehicle state in static fields, so every script reads the same values
 * without a Shop instance and they outlast scene loads; player_object starts at 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Shop : MonoBehaviour
{
    /// <summary>
    /// The vehicle in use, 1 to 5.
    /// </summary>
    [NonSerialized]
    public static int player_object = 1;
    [NonSerialized]
    public static int player_object_01;
    [NonSerialized]
    public static int player_object_02;
    [NonSerialized]
    public static int player_object_03;
    [NonSerialized]
    public static int player_object_04;
    [NonSerialized]
    public static int player_object_05;
    [NonSerialized]
    public static int player_object_06;
}
