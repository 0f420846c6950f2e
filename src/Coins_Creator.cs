/*
 * Spawns one copy of the coins_set prefab at this object's position on start.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Creator : MonoBehaviour {

	public GameObject coins_set;
	
	public virtual void Start () {
		GameObject coins = Instantiate(coins_set);
		coins.transform.position = transform.position;
	}
	
}
