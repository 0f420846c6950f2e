/*
 * Changes saved data one second after start, according to flags set in the inspector. The wipe
 * runs before the money additions, and those additions change only the in-memory Controller.money
 * without saving it here.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Var_Test : MonoBehaviour
{
    public bool add_money_small;

    public bool add_money_big;

    public bool resert_vars;
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);      
        if (resert_vars)
            PlayerPrefs.DeleteAll();      
        if (add_money_small)
            Controller.money += 60000;      
        if (add_money_big)
            Controller.money += 8800000;
    }
}
