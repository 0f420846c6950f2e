/*
 * Opens a market search page through the platform's URL handler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Button_MoreGames : MonoBehaviour
{
	public virtual void  Button (){
		Application.OpenURL("market://search?q=Torvofen Games");
	}
}
