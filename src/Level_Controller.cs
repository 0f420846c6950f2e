/*
 * Sets the minimum score for the current level and shows either the level or that score as text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Level_Controller : MonoBehaviour
{
	public static int minimum_score = 400;
	public bool level_bool;
	public bool minimum_score_bool;
	 int  level = 1;
	public virtual void  Start (){
		level = PlayerPrefs.GetInt("level");
		level = Controller.level;
		// For example, level 3 gives 3 × 400 = 1200.
		minimum_score = level * 400;
	}
	public virtual void  Update (){
		// The two flags choose which value this Text displays.
		if (level_bool == true){
			GetComponent<Text>().text = Controller.level.ToString("f0");
		}
		if (minimum_score_bool == true){
			GetComponent<Text>().text = minimum_score.ToString("f0");
		}
	}
}
