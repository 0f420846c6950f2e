/*
 * Starts the AudioSource on this object one second after the component starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Giro : MonoBehaviour {
	
	public virtual IEnumerator Start (){
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
	}
	
	
}
