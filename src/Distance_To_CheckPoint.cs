/*
 * Measures the straight-line distance from the object named Player_Object to the one named
 * CheckPoint, keeps it in a static field other scripts read, and writes it to this object's UI
 * Text, rounded to whole metres, every 0.2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Distance_To_CheckPoint : MonoBehaviour {

	[System.NonSerialized]
	public static float distance;

	public	GameObject	player;
	[System.NonSerialized]
	public static	Transform		checkpoint;

	public IEnumerator Start () {
		yield return new WaitForSeconds(0.1f);
		
		player = GameObject.Find ("Player_Object");

		checkpoint = GameObject.Find ("CheckPoint").transform; 

		// Set once before the loop so readers such as the progress bar get a value before the
		// first 0.2 s tick.
		distance = Vector3.Distance(player.transform.position, checkpoint.transform.position);

		StartCoroutine(Check_Distance());
	}

	public IEnumerator Check_Distance(){
		while(true){
			yield return new WaitForSeconds(0.2f);
			distance = Vector3.Distance (player.transform.position, checkpoint.transform.position);
			GetComponent<Text>().text = distance.ToString("f0") + "m";
		}
	}
}
