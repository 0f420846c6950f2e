/*
 * Marks the finish: a checkpoint shows obj and can end the race only if its parent sits at or
 * beyond level_distance. When the player's collider enters while play is allowed, it stops play
 * and spawns the next-level score table for first place, or the restart one otherwise.
 */
using UnityEngine;

[System.Serializable]
public class CheckPoint_Final : MonoBehaviour {
	
	[System.NonSerialized]
	public static int level_distance = 1000;
	
	public GameObject scoretable_next;
	public GameObject scoretable_restart;
	
	public GameObject obj;
	
	public virtual void Start () {
		
		if(level_distance == 0)level_distance = 4000;
		// Level 2 gives 8000; the field is static, so all checkpoints share it.
		level_distance = Controller.level*4000;
		
		
		if(transform.parent.transform.position.z < level_distance)obj.SetActive(false);
		if(transform.parent.transform.position.z >= level_distance)obj.SetActive(true);
	}
	
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.transform.tag == "player_collider"){
			if(Controller.can_play == true){
				if(transform.parent.transform.position.z >= level_distance){
					// Clearing can_play first stops a second trigger from spawning another score
					// table.
					Controller.can_play = false;
					if(Position_Controller.position == 1)Instantiate (scoretable_next);
					else Instantiate (scoretable_restart);
				}
			}
		}
	}
	
}
