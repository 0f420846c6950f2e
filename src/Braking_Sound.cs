/*
 * Component whose Start and Update bodies are both empty, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Braking_Sound : MonoBehaviour {
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
}
