/*
 * Runs the race countdown shown in a UI Text. Start sets the time from the challenger count, and a
 * coroutine subtracts 0.1 every 0.1 s while play is allowed. When time runs out, it stops play
 * once and spawns the score table.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Timer_Controller : MonoBehaviour {

	[System.NonSerialized]
	public static float time = 30;
	[System.NonSerialized]
	public static bool timesup;
	public GameObject player;

	public GameObject scoretable;
	public bool shade;

	public IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		// One minute per challenger, so 3 challengers give 180 s.
		time = Challengers_Controller.challengers * 60;
		// A shade instance never counts down, but its Update still displays the shared static
		// time.
		if (shade == false) {
			timesup = false;
			player = GameObject.Find ("Player_Object");
			StartCoroutine(Time_Start ());
		}
	}

	public IEnumerator Time_Start(){
		while(true){
			yield return new WaitForSeconds(0.1f);
			if(Controller.can_play == true) {
				if (time > 0) {
					time -= 0.1f;
				} else {
					if (timesup == false) {
						timesup = true;
						Controller.can_play = false;
						TimesUp ();
					}
				}
			}
		}
	}

	public void TimesUp(){
		Instantiate (scoretable);
	}
	// Update is called once per frame ----
	public void Update(){

		// VERIFY IF TIME IS UP
		// ----------------------------------
		if (time < 0) {
			// Clamps the shared value so other readers never see a negative time.
			time = 0;
		}

		GetComponent<Text>().text = time.ToString("f0");
	}
}
