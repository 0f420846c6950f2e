using System;
using UnityEngine;

/// <summary>
/// The component of the scene object named "Controller", which also holds the music AudioSource.
/// Holds the shared play state, money, music choice, level and unlocked vehicles.
/// </summary>
[Serializable]
public class Controller : MonoBehaviour
{
    [NonSerialized]
    public static bool can_play;
    [NonSerialized]
    public static bool paused;
    [NonSerialized]
    public static int money;
    [NonSerialized]
    public static int level = 1;
    [NonSerialized]
    public static int music;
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
    [NonSerialized]
    public static int player_object_07;
    [NonSerialized]
    public static int player_object_08;

    /// <summary>
    /// Reads the saved money, music choice and level in Awake, before any other script's Start reads
    /// them. A missing level reads as 1.
    /// </summary>
    public virtual void Awake()
    {
        money = PlayerPrefs.GetInt("money");
        music = PlayerPrefs.GetInt("music");
        level = PlayerPrefs.GetInt("level");
        if (level == 0)
            level = 1;
    }
}
