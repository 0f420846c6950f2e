/*
 * Pause menu actions. Each one plays a click through the object named "Audio_Controller", then
 * adjusts Controller's shared pause flags and Time.timeScale.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Canvas_Pause : MonoBehaviour
{
	public GameObject settings;
	public GameObject main_menu;
	public GameObject loading;
	public GameObject player;

	
	public virtual void  Start (){
		// The player object is looked up by name once, when the menu starts.
		player = GameObject.Find("Player_Object");
	}

	public virtual void  Play (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Undoes the timeScale of 0 set when pausing, so deltaTime-driven code such as the fuel
		// drain runs again.
		Time.timeScale = 1;
		Controller.can_play = true;
		Controller.paused = false;
		Destroy (gameObject);
	}
	
	public virtual void  Restart (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1;
		// Unlike Play, this leaves Controller.can_play unchanged and keeps the menu alive; the
		// loading prefab takes over.
		Controller.paused = false;
		Instantiate(loading);
	}
	
	public virtual void  Settings (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate(settings);
	}
	
	public virtual void  MainMenu (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// The time scale is reset before the scene change; it would otherwise carry over frozen.
		Time.timeScale = 1;
		Controller.paused = false;
		Application.LoadLevel("MainMenu");
		Destroy(gameObject);
	}
}
