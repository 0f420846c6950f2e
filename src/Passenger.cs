/*
 * Each frame turns toward the object named Door and moves to it at 5 units per second without
 * overshooting; destroys itself while touching anything tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class Passenger : MonoBehaviour {
	
	public Transform target;
	private float speed = 5;
	
	public virtual void Start () {
		target = GameObject.Find("Door").transform;
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if ( other.transform.tag == "Player"){
			Destroy(gameObject);
		}
	}
	
	
	public virtual void Update() {
	 transform.LookAt(target);
     float step = speed * Time.deltaTime;
     transform.position = Vector3.MoveTowards(transform.position, target.position, step);
	}
}
