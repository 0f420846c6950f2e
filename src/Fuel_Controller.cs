/*
 * Fuel gauge drawn as the RectTransform's scale. While play is allowed, it drains each frame;
 * Fuel_Add refills it; reaching zero ends the run once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Fuel_Controller : MonoBehaviour
{
	public bool finished;	
	public GameObject scoretable_restart;
	public virtual void  Start (){
}
	public virtual void  Update (){
		if (Controller.can_play == true){
			// Both axes are derived from y, so the gauge shrinks evenly; it falls 0.03 per second,
			// so a full gauge empties in about 33 seconds.
			GetComponent<RectTransform>().localScale = new Vector3(GetComponent<RectTransform>().localScale.y - (0.03f * Time.deltaTime), GetComponent<RectTransform>().localScale.y - (0.03f * Time.deltaTime), 1);
		}
		if (GetComponent<RectTransform>().localScale.y <= 0){
			GetComponent<RectTransform>().localScale = new Vector3(0, 0, 1);
			// The finished flag ensures the score table is spawned only once.
			if (Controller.can_play == true && !finished){
				Controller.can_play = false;
				finished = true;
				Finished();
			}
		}
		if (GetComponent<RectTransform>().localScale.y > 1){
			GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		}
	}
	
	/// <summary>
	/// Run as a coroutine, it adds 0.4 after half a second; any overflow above 1 is clamped by the
	/// next Update.
	/// </summary>
	public virtual IEnumerator  Fuel_Add (){
		yield return new WaitForSeconds (0.5f);
		Vector3 scale = GetComponent<RectTransform>().localScale;
		scale.y = scale.y + 0.4f;
		GetComponent<RectTransform>().localScale = scale;
	}
	
	public virtual void  Finished (){
		Instantiate(scoretable_restart);
	}
}
