/*
 * Controls a rider on the road. Start drops it into one of four lateral lanes at random, and the
 * challenger variant also refills the shared life and shows one of three models. While not
 * crashed, Update holds it in place on local z, resets its rotation and clamps x and y. Player
 * hits drain the shared life, and a hit that lands once life is already below 0.1 crashes it via
 * Crash.
 */
using UnityEngine;

[System.Serializable]
public class Challenger : MonoBehaviour {
	
	
	public GameObject player;
	public Transform target;
	
	/// <summary>
	/// Lane index from 1 to 4, picked in Start; each value maps to one position_ field.
	/// </summary>
	public int position = 1;
	
	public float position_01;
	public float position_02;
	public float position_03;
	public float position_04;
	
	/// <summary>
	/// Static, so every Challenger instance and Life_Bar read and write this one value.
	/// </summary>
	[System.NonSerialized]
	public static float life = 10;
	public bool challenger;
	public bool crashed;
	public bool crashed_left;
	public bool crashed_right;
	
	public GameObject scoretable_next;
	
	public int challenger_number = 1;
	
	public GameObject challenger_01;
	public GameObject challenger_02;
	public GameObject challenger_03;
	
	public GameObject effect_explosion;
	
	
	public virtual void  Start (){
		crashed = false;
		
		player = GameObject.Find("Player_Object");
		// Integer Random.Range excludes the upper bound, so this yields 1 through 4.
		position = Random.Range(1,5);
		
		Vector3 local_position;
		
		if(position == 1){
		local_position = transform.localPosition;
		local_position.x = position_01;
		transform.localPosition = local_position;
		}
		if(position == 2){
		local_position = transform.localPosition;
		local_position.x = position_02;
		transform.localPosition = local_position;
		}
		if(position == 3){
		local_position = transform.localPosition;
		local_position.x = position_03;
		transform.localPosition = local_position;
		}
		if(position == 4){
		local_position = transform.localPosition;
		local_position.x = position_04;
		transform.localPosition = local_position;
		}
		
		// Only the challenger variant resets the shared life and picks a model; Random.Range(1,4)
		// yields 1 to 3.
		if(challenger == true){
			life = 10;
			crashed_left = false;
			crashed_right = false;
			
			challenger_number = Random.Range(1,4);
			if(challenger_number == 1)challenger_01.SetActive(true);
			if(challenger_number == 2)challenger_02.SetActive(true);
			if(challenger_number == 3)challenger_03.SetActive(true);
		}
	}
	
	public virtual void  Update (){
	
	// Once crashed, none of this runs, so the wreck is no longer held in lane or upright.
	if(crashed != true){
			Vector3 local_position = transform.localPosition;
			// Local z is pinned to 0 and the rotation quaternion's x, y and z are zeroed every
			// frame, so forward motion must come from the parent.
			local_position.z = 0;
			transform.localPosition = local_position;
			
			Quaternion local_rotation = transform.localRotation;
			local_rotation.x = 0;
			transform.localRotation = local_rotation;
			local_rotation = transform.localRotation;
			local_rotation.y = 0;
			transform.localRotation = local_rotation;
			local_rotation = transform.localRotation;
			local_rotation.z = 0;
			transform.localRotation = local_rotation;
			
		Vector3 angles;
			
		if(crashed_left == true){
			angles = transform.eulerAngles;
			angles.y = transform.eulerAngles.y + 40*Time.deltaTime;
			transform.eulerAngles = angles;
		}
		
		if(crashed_right == true){
			angles = transform.eulerAngles;
			angles.y = transform.eulerAngles.y - 40*Time.deltaTime;
			transform.eulerAngles = angles;
		}

		
		// Keeps the rider between x -3 and 3 and never above local y 0.
		if(transform.localPosition.x > 3){
		local_position = transform.localPosition;
		local_position.x = 3;
		transform.localPosition = local_position;
		}
		
		if(transform.localPosition.x < -3){
		local_position = transform.localPosition;
		local_position.x = -3;
		transform.localPosition = local_position;
		}
		
		if(transform.localPosition.y > 0){
		local_position = transform.localPosition;
		local_position.y = 0;
		transform.localPosition = local_position;
		}
		
		}
		
	}
	
	
	public virtual void  OnCollisionEnter ( Collision other  ){
			// Only the challenger variant takes damage, only from the player's collider, and never
			// after it has crashed.
			if(challenger == true && other.gameObject.tag == "player_collider" && crashed != true){
				if(life >= 0.1f){
					// Damage per hit depends on Shop.player_object: 1, 1.4, 2, 3 or 4 for values 1
					// to 5; any other value deals none.
					if(Shop.player_object == 1)life = life -1;
					if(Shop.player_object == 2)life = life -1.4f;
					if(Shop.player_object == 3)life = life -2;
					if(Shop.player_object == 4)life = life -3;
					if(Shop.player_object == 5)life = life -4;
				} else{
					life = life -1;
					
					crashed = true;
					// Setting crashed first means the guard above lets this decrement happen just
					// once per rider.
					Challengers_Controller.challengers = Challengers_Controller.challengers - 1;
					crashed_right = true;
					
					Crash();
				}
			}
	}
	
	
	/// <summary>
	/// Ends the duel: clears challenger_active, notifies every component on the root through a
	/// Crash message and spawns an explosion.
	/// </summary>
	public virtual void  Crash (){
		Challengers_Controller.challenger_active = false;
		// DontRequireReceiver keeps this from logging an error if nothing on the root handles
		// Crash.
		transform.root.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		
		var effect = Instantiate(effect_explosion);
		effect.transform.position = transform.position;
		// Parenting makes the explosion follow the wreck as it moves.
		effect.transform.parent = transform;
		
		crashed_right = false;
		crashed_left = false;
	}
	
	
}
