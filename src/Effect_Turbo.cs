/*
 * After 0.6 s, spawns the turbo_add prefab and destroys this object, handing over to the next
 * effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Effect_Turbo : MonoBehaviour {
	public GameObject turbo_add;
	
	public virtual IEnumerator Start (){
		yield return new WaitForSeconds(0.6f);
		Instantiate(turbo_add);
		Destroy(gameObject);
	}
	
}
