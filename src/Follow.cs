/*
 * Follower that each frame eases only its z toward a point distance units behind Player_Object
 * with SmoothDamp, leaving x and y fixed.
 */
using UnityEngine;

[System.Serializable]
public class Follow : MonoBehaviour {

	public GameObject player;
	public float distance = 4f;
	
	/// <summary>
	/// SmoothDamp updates this through ref each frame as its running velocity.
	/// </summary>
	public float yVelocity = 0.3f;
    public float smoothTime = 0.3f;
    
	
	public virtual void Start (){
		player = GameObject.Find("Player_Object");
	}
	
	public virtual void Update (){
			float newPosition = Mathf.SmoothDamp(transform.position.z, player.transform.position.z - distance, ref yVelocity, smoothTime);
        	transform.position = new Vector3 (transform.position.x, transform.position.y, newPosition);
	}
	
}
