/*
 * Toggles two dust effects. For the player, a coroutine polls the root rigidbody every 0.1 s and
 * shows dust only above 2 km/h. For a challenger, the poll does nothing and the dust switches on
 * once, 5 s after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Dust : MonoBehaviour {

	public float speed;
	public GameObject dust_01;
	public GameObject dust_02;
	
	public bool challenger;
	
	public virtual IEnumerator Start (){
		dust_01.SetActive(false);
		dust_02.SetActive(false);
		// Started before the wait, so polling begins at once and loops until this object is
		// deactivated or destroyed.
		StartCoroutine(Check_Speed());
		
		if(challenger == true){
			yield return new WaitForSeconds(5);
			dust_01.SetActive(true);
			dust_02.SetActive(true);
		}
		
	}
	
	public virtual IEnumerator Check_Speed() {
	 while(true)
     {
	 if(challenger == false){
		 	speed = transform.root.GetComponent<Rigidbody>().velocity.magnitude*3.6f;
			if(speed > 2){
			
			dust_01.SetActive(true);
			dust_02.SetActive(true);
			
				}else{
			
			dust_01.SetActive(false);
			dust_02.SetActive(false);
				}
		 }
		 	
		 yield return new WaitForSeconds(0.1f);
	  }
	}
	
}
