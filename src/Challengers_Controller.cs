/*
 * Sets the challenger count from Controller.level, shows that count in a Text each frame, and once
 * it reaches zero during play ends the stage by spawning the next-stage scoretable after one
 * second. The count and the active flag are static, so other components such as Vehicle_Creator
 * can change them.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Challengers_Controller : MonoBehaviour
{
    [NonSerialized]
    public static int challengers;
    [NonSerialized]
    public static bool challenger_active;
    public GameObject player;
    public bool shade;
    public GameObject scoretable_next;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
        // Levels 1 through 20 map to the same number of challengers, and level 0 also gives 1; for
        // example, level 7 gives 7. Any other level leaves the static value as it was before.
        if (Controller.level == 0) challengers = 1;
        if (Controller.level == 1) challengers = 1;
        if (Controller.level == 2) challengers = 2;
        if (Controller.level == 3) challengers = 3;
        if (Controller.level == 4) challengers = 4;
        if (Controller.level == 5) challengers = 5;
        if (Controller.level == 6) challengers = 6;
        if (Controller.level == 7) challengers = 7;
        if (Controller.level == 8) challengers = 8;
        if (Controller.level == 9) challengers = 9;
        if (Controller.level == 10) challengers = 10;
        if (Controller.level == 11) challengers = 11;
        if (Controller.level == 12) challengers = 12;
        if (Controller.level == 13) challengers = 13;
        if (Controller.level == 14) challengers = 14;
        if (Controller.level == 15) challengers = 15;
        if (Controller.level == 16) challengers = 16;
        if (Controller.level == 17) challengers = 17;
        if (Controller.level == 18) challengers = 18;
        if (Controller.level == 19) challengers = 19;
        if (Controller.level == 20) challengers = 20;

        challenger_active = false;
    }

    public virtual void Update()
    {
        GetComponent<Text>().text = challengers.ToString("f0");

        // can_play is cleared before the coroutine starts, so this branch runs once and Finished
        // starts a single time; while shade is true the check is skipped entirely.
        if (!shade && challengers == 0 && Controller.can_play)
        {
            Controller.can_play = false;
            StartCoroutine(Finished());
        }
    }

    public virtual IEnumerator Finished()
    {
        // WaitForSeconds uses scaled time, so pausing delays the scoretable.
        yield return new WaitForSeconds(1);
        Instantiate(scoretable_next);
    }
}
