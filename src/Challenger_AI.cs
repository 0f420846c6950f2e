/*
 * Drives an AI rider. Start sets the top speed from the object's name and the level, finds the
 * player, and enables driving 5 s in. The center part ramps speed up at 4/s toward speed_max and
 * moves forward, while the FR and FL parts yaw the root whenever they touch road-tagged colliders.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Challenger_AI : MonoBehaviour {
	
	public bool FR;
	public bool FL;
	public bool center;
	
	private	float turn_speed = 80;
	public	float speed = 10;
	public	float speed_max = 54;
	/// <summary>
	/// Overwritten in Start with level times 0.4, so its inspector value is not used.
	/// </summary>
	public float speed_max_multiplier = 1;
	
	public bool crashed;
	public bool started;
	
	public GameObject player;
	
	public virtual IEnumerator Start (){
		
		crashed = false;
		started = false;
		
		// Any other name keeps the inspector's speed_max before the level bonus is added.
		if(transform.name == "Challenger_01") speed_max = 54.0f;
		if(transform.name == "Challenger_02") speed_max = 56.0f;
		
		// Example: level 3 adds 1.2, giving Challenger_01 a top speed of 55.2.
		speed_max_multiplier = Controller.level*0.4f;
		speed_max = speed_max + speed_max_multiplier;
		
		yield return new WaitForSeconds(0.1f);
		player = GameObject.Find("Player_Object");
		// Together with the first wait, driving starts 5 s after Start.
		yield return new WaitForSeconds(4.9f);
		started = true;
	}
	
	
	public virtual void  OnTriggerStay ( Collider other  ){
			if ( other.transform.tag == "road"){
				Vector3 angles;
				if(FR == true){
					angles = transform.root.eulerAngles;
					// FR rotates the root by -80 degrees per second about y and FL by +80, for as
					// long as the contact lasts.
					angles.y = transform.root.eulerAngles.y -turn_speed*Time.deltaTime;
					transform.root.eulerAngles = angles;
				}
				if(FL == true){
					angles = transform.root.eulerAngles;
					angles.y = transform.root.eulerAngles.y +turn_speed*Time.deltaTime;
					transform.root.eulerAngles = angles;
				}
		}
	}
	
	
	public virtual void  Crash (){
		crashed = true;
	}
	
	
	public virtual void  Update (){
	
			if(center == true){
				// Pushes down each frame with a force equal to the body's weight.
				GetComponent<Rigidbody>().AddForce(Physics.gravity * GetComponent<Rigidbody>().mass);
			}
			if(started == true){
				// Speed changes and movement happen only while the rider is less than 210 units
				// ahead of the player on z.
				if(transform.position.z < player.transform.position.z+210){
					if(speed < speed_max){
						speed = speed + 4*Time.deltaTime;
					}
					// After a crash, acceleration still applies below speed_max, so the net change
					// is 4 - 20 = -16 per second until speed reaches 0.
					if(crashed == true){
						if(speed > 0){
							speed = speed - 20*Time.deltaTime;
						}
					}
					if(speed < 0){
						speed = 0;
					}
					
					// Only the center part moves; it moves along its own forward axis.
					if(center == true){
						transform.Translate(0,0,speed*Time.deltaTime);
					}
			}
		}
	}
	
}
