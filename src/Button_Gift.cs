/*
 * Spawns the gift prefab on button press, at most one at a time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Button_Gift : MonoBehaviour
{
	public GameObject gift;

	public virtual void  Start (){
		
	}
	
	public virtual void  Button (){
		// The spawned copy is renamed "Gift" so this Find sees it and blocks duplicates.
		if (!GameObject.Find("Gift")){
			GameObject obj = Instantiate(gift);
			obj.transform.name = "Gift";
		}
	}
}
