/*
 * Shows the shared static score value as whole-number text each frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Score_Controller : MonoBehaviour
{
	public static int score ;
	
	public virtual void  Update (){
		GetComponent<Text>().text = score.ToString("f0");
	}
}
