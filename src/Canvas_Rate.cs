/*
 * Rating prompt that asks for a banner and quits the app if a rating was saved before. Rate opens
 * the store and saves that flag, and Close quits.
 */
using UnityEngine;

public class Canvas_Rate : MonoBehaviour { // class

	static public int stars = 4;
	
	static public int rated;
	void Start () {

		
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
		
		
		
		// GetInt returns 0 when the key has never been set, so on a first run the app keeps
		// running.
		rated = PlayerPrefs.GetInt("rated");
		
		
		if(rated>=1){
		
		Application.Quit();
			
		}
		
		
	}

	void Rate () {	
		
		
		
		Application.OpenURL("market://details?id=com.welrotra.motopolicehd");
		
		
		rated = 1;
		
		PlayerPrefs.SetInt("rated", rated);
	
	}
	
	void Close () {	
		
		Application.Quit();
		
	}

}
