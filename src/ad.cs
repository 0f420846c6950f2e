/*
 * Plays this object's default animation five seconds after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ad : MonoBehaviour {

	
	public virtual IEnumerator Start (){
		yield return new WaitForSeconds(5);
		GetComponent<Animation>().Play();
	}
	
}
