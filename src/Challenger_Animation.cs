/*
 * Plays mount-bike 1.2 s after start, then switches to drive-loop 2 s later, 3.2 s in.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Challenger_Animation : MonoBehaviour {
	public virtual IEnumerator Start (){
		yield return new WaitForSeconds(1.2f);
		GetComponent<Animation>().Play("mount-bike");
		 yield return new WaitForSeconds(2);
		GetComponent<Animation>().Play("drive-loop");
	}
	
}
