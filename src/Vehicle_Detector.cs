/*
 * Side sensor that moves its parent away from traffic. While touching something tagged vehicle, a
 * right sensor shifts the parent toward negative x and a left one toward positive x at 14 units
 * per second, and each logs which side detected it. Beyond x ±6 a slower pull back toward the
 * center also applies.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle_Detector : MonoBehaviour {
	
	public bool right;
	public bool left;
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if(other.transform.tag == "vehicle"){
			
			if(left == true)print("Detected_LEFT");
			if(right == true)print("Detected_RIGHT");
			
			Vector3 parent_position;
			
			if(right == true){
				parent_position = transform.parent.transform.position;
				parent_position.x = transform.parent.transform.position.x - 14*Time.deltaTime;
				transform.parent.transform.position = parent_position;
			}
			
			if(left == true){
				parent_position = transform.parent.transform.position;
				parent_position.x = transform.parent.transform.position.x + 14*Time.deltaTime;
				transform.parent.transform.position = parent_position;
			}
			
			// The pull back is 4 units per second: a right sensor at x 7 moves -18 per second, but
			// a left sensor there nets +10 and keeps drifting outward.
			if(transform.parent.transform.position.x < -6){
				parent_position = transform.parent.transform.position;
				parent_position.x = transform.parent.transform.position.x +4*Time.deltaTime;
				transform.parent.transform.position = parent_position;
				}
			if(transform.parent.transform.position.x > 6){
				parent_position = transform.parent.transform.position;
				parent_position.x = transform.parent.transform.position.x -4*Time.deltaTime;
				transform.parent.transform.position = parent_position;
				}
			
		}
	}
	
}
