/*
 * Opens the store page for the package name set on this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_Rate : MonoBehaviour { // class
 
	public string package_name;
	
	
	void Button () {	
		
		Application.OpenURL("market://details?id="+package_name);
		
	}

}
