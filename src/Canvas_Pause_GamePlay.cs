/*
 * Pauses gameplay from a button or the Escape key and opens the pause menu.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Canvas_Pause_GamePlay : MonoBehaviour
{
	public GameObject pause;
	public virtual void  Pause (){
		// This guard stops a second press from stacking another menu.
		if (!Controller.paused){
			Time.timeScale = 0;
			Controller.paused = true;
			Controller.can_play = false;
			Instantiate(pause);
		}
	}
	
	public virtual void  Update (){
		if (Input.GetKeyDown(KeyCode.Escape)){
			Pause();
		}
	}
}
