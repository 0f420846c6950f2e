/*
 * Places a checkpoint set at this position when the level starts with less than 30 seconds on the
 * timer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CheckPoint_Time_Creator : MonoBehaviour
{
	public GameObject checkpoint_time_set;

	
	public virtual void  Start (){
		if (Timer_Controller.time < 30){
			GameObject creator = Instantiate(checkpoint_time_set);
			creator.transform.position = transform.position;
		}
	}
}
