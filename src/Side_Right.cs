/*
 * Pushes the player leftward while it stays inside this trigger.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Side_Right : MonoBehaviour
{
	public virtual void  OnTriggerStay ( Collider other  ){
		if (other.transform.tag == "Player"){
			print("OK");
			 Vector3 pos  = other.transform.position;
			// The shift is 1000 units per second, so a 0.02-second step moves it 20 units.
			pos.x = other.transform.position.x - (1000 * Time.deltaTime);
			other.transform.position = pos;
		}
	}
}
