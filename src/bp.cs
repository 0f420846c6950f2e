/*
 * Time-bonus checkpoint. Touching the player adds time, plays an effect and removes it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class bp : MonoBehaviour
{
	public GameObject effect;
	public virtual void  Start (){
		// The object is renamed on Start, so it can be found by this name.
		transform.name = "CheckPoint_Time";
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if (other.transform.tag == "Player"){
			CheckPoint_Time();
		}
	}
	
	public virtual void  CheckPoint_Time (){
		// Each pickup adds 20 seconds to the shared timer.
		Timer_Controller.time += 20;
		GameObject eff = Instantiate(effect);
		eff.transform.position = transform.position;
		// The checkpoint destroys itself so the bonus is not granted on later stays.
		Destroy(gameObject);
	}
}
