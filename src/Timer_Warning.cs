/*
 * Blinks a RawImage when under ten seconds remain: every 0.3 s it toggles visibility while
 * Timer_Controller.time is below 10, and otherwise keeps it hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class Timer_Warning : MonoBehaviour {

	public void Start () {
		// Hidden from the start, so it stays off until a check sees low time.
		GetComponent<RawImage> ().enabled = false;
		StartCoroutine (Start_Blink());
	}

	public IEnumerator Start_Blink(){
		while (true) {
			
			yield return new WaitForSeconds (0.3f);
			if (Timer_Controller.time < 10) {
				if (GetComponent<RawImage> ().enabled == true) 
						GetComponent<RawImage> ().enabled = false;
				else 	GetComponent<RawImage> ().enabled =	true;
			}
			else    GetComponent<RawImage> ().enabled = false;

		}
	}
}
