/*
 * Moves a UI marker along x to mirror the player's z progress toward the checkpoint, updating
 * every 0.1 s while Controller.can_play is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Progress_Bar_Player -------- component for OBJECT: Progress_Bar_Player
[System.Serializable]
public class Progress_Bar_Player : MonoBehaviour {
	// VARIABLES -----------------------------------------------------------------
	public	GameObject	player;
	public	float distance_total;

	// Use this for initialization ----
	public IEnumerator Start () {
		yield return new WaitForSeconds(1);
		player = GameObject.Find ("Player_Object");

		// Maps the starting distance onto 438 local units: a distance of 219 gives a factor of 2,
		// so player z 100 puts the marker at x 200. The 1 s wait lets Distance_To_CheckPoint set
		// distance first. A zero distance makes the factor infinite.
		distance_total = 438 / Distance_To_CheckPoint.distance;

		StartCoroutine(Progress_Bar ());

	}

	public IEnumerator Progress_Bar(){
		while(true) {
			yield return new WaitForSeconds (0.1f);
			if (Controller.can_play == true) {
				Vector3 bar_position = GetComponent<RectTransform>().localPosition;
				bar_position.x = player.transform.position.z * distance_total;
				GetComponent<RectTransform>().localPosition = bar_position;
			}
		}
	}


}
