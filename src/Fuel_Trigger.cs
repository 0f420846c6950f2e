/*
 * Fuel pickup that travels along its local z at 40 units per second. When a Player-tagged object
 * enters, it tells Fuel_Bar to add fuel, spawns an effect and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class Fuel_Trigger : MonoBehaviour {
	
	public GameObject effect_fuel;
	public GameObject fuel_controller;
	public GameObject player;
	
	private float speed = 40;
	
	public virtual void Start () {
			fuel_controller = GameObject.Find("Fuel_Bar");
			player = GameObject.Find("Player_Object");
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		 if(other.transform.tag == "Player"){
		 		fuel_controller.SendMessage("Fuel_Add", SendMessageOptions.DontRequireReceiver);
		 		Instantiate(effect_fuel);
		 		// Pickup destroys the whole root, while the cleanup in Update destroys only this
		 		// object.
		 		Destroy(transform.root.gameObject);
		 	}
	}
	
	public virtual void Update () {
		transform.Translate(0,0,speed*Time.deltaTime);
		
		// Removed once it is more than 40 units behind the player on z.
		if(transform.position.z < player.transform.position.z-40)Destroy(gameObject);
	}
}
