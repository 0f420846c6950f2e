/*
 * Grants a reward chosen by the item field 0.4 seconds after the object starts: coins for 1 or 2,
 * or every player object and locker item for 3. Each grant updates the static values on Controller
 * and writes them to PlayerPrefs so they persist across sessions. Any other item value grants
 * nothing.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GPGS_Item : MonoBehaviour
{
    public int item = 1;
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(0.4f);
        if (item == 1)
        {
            // This adds to the current balance rather than replacing it, so a second object with
            // item 1 adds another 50000.
            Controller.money += 50000;
            PlayerPrefs.SetInt("money", Controller.money);
        }
        if (item == 2)
        {
            Controller.money += 100000;
            PlayerPrefs.SetInt("money", Controller.money);
        }
        if (item == 3)
        {
            // Item 3 unlocks everything: all eight player object flags are set to 1, first in
            // memory and then in storage.
            Controller.player_object_01 = 1;
            Controller.player_object_02 = 1;
            Controller.player_object_03 = 1;
            Controller.player_object_04 = 1;
            Controller.player_object_05 = 1;
            Controller.player_object_06 = 1;
            Controller.player_object_07 = 1;
            Controller.player_object_08 = 1;
            PlayerPrefs.SetInt("player_object_01", Controller.player_object_01);
            PlayerPrefs.SetInt("player_object_02", Controller.player_object_02);
            PlayerPrefs.SetInt("player_object_03", Controller.player_object_03);
            PlayerPrefs.SetInt("player_object_04", Controller.player_object_04);
            PlayerPrefs.SetInt("player_object_05", Controller.player_object_05);
            PlayerPrefs.SetInt("player_object_06", Controller.player_object_06);
            PlayerPrefs.SetInt("player_object_07", Controller.player_object_07);
            PlayerPrefs.SetInt("player_object_08", Controller.player_object_08);
            // The locker unlocks are written only to PlayerPrefs, as twenty keys from b_01 to b_10
            // and c_01 to c_10, and no static field is updated for them here.
            PlayerPrefs.SetInt("locker_item_b_01", 1);
            PlayerPrefs.SetInt("locker_item_b_02", 1);
            PlayerPrefs.SetInt("locker_item_b_03", 1);
            PlayerPrefs.SetInt("locker_item_b_04", 1);
            PlayerPrefs.SetInt("locker_item_b_05", 1);
            PlayerPrefs.SetInt("locker_item_b_06", 1);
            PlayerPrefs.SetInt("locker_item_b_07", 1);
            PlayerPrefs.SetInt("locker_item_b_08", 1);
            PlayerPrefs.SetInt("locker_item_b_09", 1);
            PlayerPrefs.SetInt("locker_item_b_10", 1);
            PlayerPrefs.SetInt("locker_item_c_01", 1);
            PlayerPrefs.SetInt("locker_item_c_02", 1);
            PlayerPrefs.SetInt("locker_item_c_03", 1);
            PlayerPrefs.SetInt("locker_item_c_04", 1);
            PlayerPrefs.SetInt("locker_item_c_05", 1);
            PlayerPrefs.SetInt("locker_item_c_06", 1);
            PlayerPrefs.SetInt("locker_item_c_07", 1);
            PlayerPrefs.SetInt("locker_item_c_08", 1);
            PlayerPrefs.SetInt("locker_item_c_09", 1);
            PlayerPrefs.SetInt("locker_item_c_10", 1);
        }
    }
}
