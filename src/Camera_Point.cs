/*
 * Exposes a speed value of 40 by default; its Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Point : MonoBehaviour {

	
	public float speed = 40f;
	
	public virtual void Update () {
	}
}
