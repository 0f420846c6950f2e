/*
 * Component with an empty Update, so it has no effect at runtime.
 */
using UnityEngine;

[System.Serializable]
public class Brake_Light : MonoBehaviour {
	
	public virtual void Update () {
	}
	
	
}
