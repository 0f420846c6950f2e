/*
 * Popup that sets the main menu's layer to 1 while it is open. Its Close button or the Escape key
 * sets the layer back to 0 and destroys the popup.
 */
using UnityEngine;

public class Canvas_SpecialOffer : MonoBehaviour { // class



	void Start () {
	
		
		
		Canvas_Main_Menu.canvas_layer = 1;
	
	}
	void Close () {	
		
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		
		Canvas_Main_Menu.canvas_layer = 0;
		
		Destroy(gameObject);
		
	}
	
	void Button_01 () {	
		
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		

		
		
	}

	void Update () {	
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			Close();
			
			
		}
		
		
	}

}
