/*
 * Renames its object to Player_Object in Awake, ahead of the Start lookups by that name, and caps
 * its height at 8.
 */
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour {
	
	public int player = 1;
	
	public virtual void Awake () {
		transform.name = "Player_Object";
	}
	
	public virtual void Update () {
		
	if(transform.position.y > 8f){
		Vector3 own_position = transform.position;
		own_position.y = 8f;
		transform.position = own_position;
	}
	}
	
}
