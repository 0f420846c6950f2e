/*
 * Shows the player's race place on a UI Image by counting how many challengers are further along z
 * than the player. Start looks the racers up by name after 0.1 s, and Update recomputes the place
 * every frame. position is static so other scripts can read it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Position_Controller : MonoBehaviour {

	public GameObject player;
	public GameObject challenger_01;
	public GameObject challenger_02;
	public GameObject challenger_03;

	[System.NonSerialized]
	public static int position = 1;

	/// <summary>
	/// Each flag is 1 when that challenger is ahead and 0 otherwise, so the three can be summed.
	/// Equal z counts as behind, so the player wins ties.
	/// </summary>
	public int challenger_01_ahead;
	public int challenger_02_ahead;
	public int challenger_03_ahead;

	public Sprite position_01;
	public Sprite position_02;
	public Sprite position_03;

	public IEnumerator Start () {

		yield return new WaitForSeconds(0.1f);

		player = GameObject.Find("Player_Object");
		challenger_01 = GameObject.Find("Challenger_01");
		challenger_02 = GameObject.Find("Challenger_02");
		challenger_03 = GameObject.Find("Challenger_03");

	}

	public void Update () {

		// ChALLENGER_01
		if (challenger_01.transform.position.z > player.transform.position.z) {
			challenger_01_ahead = 1;
		} else {
			challenger_01_ahead = 0;
		}

		// ChALLENGER_02
		if (challenger_02.transform.position.z > player.transform.position.z) {
			challenger_02_ahead = 1;
		} else {
			challenger_02_ahead = 0;
		}

		// ChALLENGER_03, where the race has one
		if (challenger_03 != null && challenger_03.transform.position.z > player.transform.position.z) {
			challenger_03_ahead = 1;
		} else {
			challenger_03_ahead = 0;
		}

		// ALL
		position = challenger_01_ahead + challenger_02_ahead + challenger_03_ahead + 1;

		// Position 4 occurs when all three challengers lead, but no sprite covers it, so the image
		// keeps its previous sprite.
		if (position == 1) GetComponent<Image> ().sprite = position_01;
		if (position == 2) GetComponent<Image> ().sprite = position_02;
		if (position == 3) GetComponent<Image> ().sprite = position_03;

	}


}
