/*
 * Shows the remaining timer as points, computed once when the level starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Time_Left_Controller : MonoBehaviour
{
	public static float time_left;
	
	public virtual void  Start (){
		// For example, 12 seconds left becomes 1200.
		time_left = Timer_Controller.time * 100;
	}
	
	public virtual void  Update (){
		GetComponent<Text>().text = time_left.ToString("f0");
	}
}
