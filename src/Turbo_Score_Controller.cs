/*
 * Shows the shared static turbo score as whole-number text each frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Turbo_Score_Controller : MonoBehaviour
{
	public static float turbo_score ;
	public bool shade;
	
	public virtual void  Update (){
		GetComponent<Text>().text = turbo_score.ToString("f0");
	}
}
