/*
 * Score panel shown after a round. Start asks a scene object for a banner. Every other method
 * plays a click through the audio object. Ranking and Leaderboard send messages to the GPGS
 * object. MainMenu, Next and Restart spawn a prefab and then destroy this panel.
 */
using UnityEngine;

public class Canvas_ScoreTable : MonoBehaviour { // class

	public GameObject loading_mainmenu;
	public GameObject next;
	void Start () {
		
		
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);

		
	}
	void MainMenu () {	
		

		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
		

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

		
		// Clears the shared pause flag before leaving, so it does not carry over into the menu.
		Controller.paused = false;
		

		Instantiate(loading_mainmenu);
		
		Destroy(gameObject);
		
	}
	

	
	
	void Share () {	
		
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		
		print("share");
		
	}
	
	void Ranking () {	
		
		// Login is sent before the click and the leaderboard request. Leaderboard sends the same
		// messages without it.
		GameObject.Find("GPGS").SendMessage("Login", SendMessageOptions.DontRequireReceiver);
	
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);
		
		
		
	}
	void Leaderboard () {	
		
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("GPGS").SendMessage("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);
		
		
		
	}	
	
	void Next () {	
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// The level is raised by one and saved before the next prefab is spawned. Restart spawns
		// the same prefab but leaves the level unchanged.
		Controller.level = Controller.level + 1;
		PlayerPrefs.SetInt("level", Controller.level);
		Instantiate(next);
		
		Destroy(gameObject);
		
	}
	
	void Restart () {	
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		
		
		Instantiate(next);
		
		Destroy(gameObject);
		
		
		
	}



}
