/*
 * Keeps the controller's audio source and this button's sprite matched to the shared music flag,
 * where 0 means playing and 1 means stopped. Start applies the flag once, and Button flips it and
 * saves it under "music".
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_Music : MonoBehaviour { // class
 
	public Sprite button_true;
	public Sprite button_false;
	

	public GameObject controller;
	
	
	void Start () {
		
		
		// Button uses this lookup again, so Start must run before Button is called.
		controller = GameObject.Find("Controller");
		
		if(Controller.music==0){
			
			controller.GetComponent<AudioSource>().Play();
			
			GetComponent<Image>().sprite = button_true;
			
		}else{
			
			controller.GetComponent<AudioSource>().Stop();
			
			GetComponent<Image>().sprite = button_false;
			
		}
		

		
		
	}
	
	
	
	
	
	
	
	void Button () {	
		
		
		// The value 0 turns into 1 and stops the audio, and any other value turns into 0 and
		// starts it.
		if(Controller.music==0){
			
			Controller.music=1;
			
			PlayerPrefs.SetInt("music", Controller.music);
			
			controller.GetComponent<AudioSource>().Stop();
			
			GetComponent<Image>().sprite = button_false;
			
			
			
		}else{
			
			Controller.music=0;
			
			PlayerPrefs.SetInt("music", Controller.music);
			
			controller.GetComponent<AudioSource>().Play();
			
			GetComponent<Image>().sprite = button_true;
			
			
		}
		
		
		
	}		
	
		
}
