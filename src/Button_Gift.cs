using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public partial class Button_Gift : MonoBehaviour
{
	public GameObject gift;

	public virtual void  Start (){
		
	}
	
	public virtual void  Button (){
		// The name lookup prevents more than one gift popup at a time. The rename below makes the
		// popup findable.
		if (!(bool)GameObject.Find("Gift")){
			GameObject obj = (GameObject) Instantiate(gift);
			obj.transform.name = "Gift";
		}
	}
}
