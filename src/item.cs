/*
 * Marks one of six player objects as owned, chosen by ct from 1 to 6, by setting the matching
 * static flag on Shop and saving 1 under its PlayerPrefs key; values outside 1 to 6 do nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class item : MonoBehaviour
{
    public int ct = 1;
    public void Start()
    {
        // Each branch writes the Shop field and the key together, so the in-memory flag and the
        // saved value agree.
        if (ct == 1)
        {
            Shop.player_object_01 = 1;
            PlayerPrefs.SetInt("player_object_01", 1);
        }
        if (ct == 2)
        {
            Shop.player_object_02 = 1;
            PlayerPrefs.SetInt("player_object_02", 1);
        }
        if (ct == 3)
        {
            Shop.player_object_03 = 1;
            PlayerPrefs.SetInt("player_object_03", 1);
        }
        if (ct == 4)
        {
            Shop.player_object_04 = 1;
            PlayerPrefs.SetInt("player_object_04", 1);
        }
        if (ct == 5)
        {
            Shop.player_object_05 = 1;
            PlayerPrefs.SetInt("player_object_05", 1);
        }
        if (ct == 6)
        {
            Shop.player_object_06 = 1;
            PlayerPrefs.SetInt("player_object_06", 1);
        }
    }
}
