/*
 * Mirrors the object horizontally at random when it starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Flip : MonoBehaviour
{
	public virtual void  Start (){
		// The integer Range returns 1 to 9, so 5 of 9 outcomes mirror.
		if (UnityEngine.Random.Range(1, 10) <= 5){
			transform.localScale = new Vector3(-1, transform.localScale.y, transform.localScale.z);
		}
	}
}
