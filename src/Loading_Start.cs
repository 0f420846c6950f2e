/*
 * After a 0.2 s wait, picks one of two race scenes at random and loads it, with steps chosen by
 * inspector flags. start loads at once. restart and mainmenu first send Show to the object named
 * HeyZap, then wait 2 or 4 s before loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Loading_Start : MonoBehaviour
{
	public bool start;
	public bool restart;
	public bool mainmenu;

	// -------------------------------------
	public IEnumerator Start()
	{

		yield return new WaitForSeconds (0.2f);   // WAIT TO START THE LEVEL

		// -------------------------------------
		// ==== START THE GAME ==============
		if (start == true)
		{
			// The integer Random.Range excludes its upper bound, so it yields 1 to 9. The values 1
			// to 5, five of nine, choose Levels_A.
			if (Random.Range (1, 10) <= 5)Application.LoadLevel ("Levels_A");
			else Application.LoadLevel ("Levels_B"); 
		}

		// -------------------------------------
		// ==== RESTART THE GAME AFTER HS ========
		if (restart == true){
			yield return new WaitForSeconds (0.2f);
			// DontRequireReceiver lets this pass silently when nothing handles Show, but if Find
			// returns null, the call throws.
			GameObject.Find("HeyZap").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds (2);
			if (Random.Range (1, 10) <= 5)Application.LoadLevel ("Levels_A");
			else Application.LoadLevel ("Levels_B"); 
		}

		// -------------------------------------
		// ==== START THE GAME AFTER HS ========
		if (mainmenu == true){
			yield return new WaitForSeconds (0.2f);
			GameObject.Find("HeyZap").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds (4);
			if (Random.Range (1, 10) <= 5)Application.LoadLevel ("Levels_A");
			else Application.LoadLevel ("Levels_B"); 
		}
	}
}
