/*
 * Resets the run counters at the start of a scene and, outside the main menu, blocks play for five
 * seconds while Game_Start runs alongside Start.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GamePlay_Controller : MonoBehaviour
{
    public bool mainmenu;
    public IEnumerator Start()
    {
        StartCoroutine(Game_Start());   
        if (!mainmenu)
            Controller.can_play = false;    
        yield return new WaitForSeconds(0.1f);
        Distance_Controller.distance = 0;   
        Score_Controller.score = 0; 
        Turbo_Score_Controller.turbo_score = 0; 
        if (!mainmenu)
            GameObject.Find("HeyZap").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
        Controller.paused = false;  
        yield return new WaitForSeconds(1f);
        // Hides the banner a second time, 1.1 seconds after start, and DontRequireReceiver means
        // no error is raised when no component on the HeyZap object handles the message.
        if (!mainmenu)
            GameObject.Find("HeyZap").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);   
        yield return new WaitForSeconds(2f);
    }
    public IEnumerator Game_Start()
    {
        yield return new WaitForSeconds(5f);
        if (!mainmenu)
            Controller.can_play = true; 
    }
}
