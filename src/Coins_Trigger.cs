/*
 * When a Player-tagged object enters during play, adds 100 to the shared score, spawns the score
 * effect and removes this coin.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Trigger : MonoBehaviour {

	public GameObject effect_score;
	
	public virtual void Start () {
	
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		 if(Controller.can_play == true && other.transform.tag == "Player"){
		 	Score_Controller.score = Score_Controller.score+100;
		 	Instantiate(effect_score);
		 	Destroy(gameObject);
		 }
	}
	
	public virtual void Update () {
		
	}
}
