/*
 * Ties engine pitch to the player's speed: each frame it converts the Player_Object rigidbody
 * velocity from m/s to km/h and divides by 120, clamping the pitch to 0.1–1.4.
 */
using UnityEngine;

[System.Serializable]
public class Car_Sound_Engine : MonoBehaviour {
	
	public GameObject player;
	public float speed;
	
	public virtual void Start () {
	player = GameObject.Find("Player_Object");
	}
	
	public virtual void Update () {
	speed = player.GetComponent<Rigidbody>().velocity.magnitude*3.6f;
	// Example: 60 km/h gives pitch 0.5; 180 km/h gives 1.5, cut to 1.4 below.
	GetComponent<AudioSource>().pitch = speed/120;
	
	if(GetComponent<AudioSource>().pitch < 0.1f){
			GetComponent<AudioSource>().pitch = 0.1f;
		}
	if(GetComponent<AudioSource>().pitch > 1.4f){
			GetComponent<AudioSource>().pitch = 1.4f;
		}
	}
	
}
