/*
 * Resolves overlapping level pieces: each piece ages, and the younger one is removed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Level_Check : MonoBehaviour
{
	public float count;

	
	public virtual void  Start (){
		count = 0;
	}
	
	public virtual void  Update (){
		// Count grows 10 per second from Start, so it measures this piece's age.
		count += 10 * Time.deltaTime;
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if (other.transform.tag == "level_check"){
			// The older piece wins; on a tie, this piece's parent is the one destroyed.
			if (count > other.GetComponent<Level_Check>().count){
				Destroy(other.transform.parent.gameObject);
			}
			else{
				Destroy(transform.parent.gameObject);
			}
		}
	}
}
