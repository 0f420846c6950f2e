/*
 * Keeps this blocker 5 to 10 units behind the player on z. If it trails by more than 10 it is
 * pulled forward; if it gets within 5, the player is pushed ahead to stay 5 in front of it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player_Blocker : MonoBehaviour {

	public GameObject player;
	
	public virtual IEnumerator Start (){
		yield return new WaitForSeconds(0.1f);
		player = GameObject.Find("Player_Object");
	}
	
	public virtual void Update () {
		  if(transform.position.z < player.transform.position.z-10){
		  	Vector3 own_position = transform.position;
		  	own_position.z = player.transform.position.z-10;
		  	transform.position = own_position;
		  }
		  
		  if(transform.position.z > player.transform.position.z-5){
		  	Vector3 player_position = player.transform.position;
		  	player_position.z = transform.position.z+5;
		  	player.transform.position = player_position;
		  }
	}
	
}
