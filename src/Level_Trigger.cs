/*
 * Spawns new level chunks when a collider tagged player_collider enters this trigger. For each
 * enabled direction flag, it instantiates a random prefab from level and places it distance away
 * from the trigger's parent along z (forward or backward) or x (right or left). Start sets
 * forward, and the first entry clears it, so forward spawning happens once per trigger. The other
 * directions fire on every entry. Each clone has "city" in its name replaced with "cityclone".
 */
using UnityEngine;

[System.Serializable]
public class Level_Trigger : MonoBehaviour {

	public	GameObject[]	level;
	public	int		level_qty;

	public	float	distance;

	public	GameObject	player;

	public bool	create;
	public bool	remove;
	public bool forward;
	public bool backward;
	public bool left;
	public bool right;

	/// <summary>
	/// Inspector values override these defaults. Random.Range(0, level_qty) excludes its upper
	/// bound, so a level_qty of 1 always picks index 0, and level_qty must not exceed level.Length.
	/// </summary>
	public Level_Trigger () { level_qty = 1; create = true;}

	public void Start () {
		forward = true;
		// The parent is the position reference for every offset below.
		transform.parent.transform.name = "lev";
		player = GameObject.Find("Player_Object");
	}

	public void OnTriggerEnter (Collider other){

		if (other.transform.tag == ("player_collider")) {
			if (forward == true) {
				forward = false;
				GameObject newlev_C = Instantiate (level [Random.Range (0, level_qty)]);
				Vector3 newlev_C_position = newlev_C.transform.position;
				// Only z is replaced, so x and y keep the prefab's own values. For example, a
				// parent at z 200 with distance 100 places the clone at z 300.
				newlev_C_position.z = transform.parent.transform.position.z + distance;
				newlev_C.transform.position = newlev_C_position;
				newlev_C.name = newlev_C.name.Replace ("city", "cityclone");
			}
			if (backward == true) {
				
				GameObject newlev_B = Instantiate (level [Random.Range (0, level_qty)]);
				newlev_B.name = newlev_B.name.Replace ("city", "cityclone");
				Vector3 newlev_B_position = newlev_B.transform.position;
				newlev_B_position.z = transform.parent.transform.position.z - distance;
				newlev_B.transform.position = newlev_B_position;
			}
			if (left == true) {
				GameObject 	newlev_E = Instantiate (level [Random.Range (0, level_qty)]);
				newlev_E.name = newlev_E.name.Replace ("city", "cityclone");
				Vector3 newlev_E_position = newlev_E.transform.position;
				newlev_E_position.x = transform.parent.transform.position.x - distance;
				newlev_E.transform.position = newlev_E_position;
			}
			if (right == true) {
				GameObject newlev_D = Instantiate (level [Random.Range (0, level_qty)]);
				newlev_D.name = newlev_D.name.Replace ("city", "cityclone");
				Vector3 newlev_D_position = newlev_D.transform.position;
				newlev_D_position.x = transform.parent.transform.position.x + distance;
				newlev_D.transform.position = newlev_D_position;
			}
		}
	}

	public void Update () {

	}
}
