using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public partial class Score_Controller : MonoBehaviour
{
	public static int score ;
	
	/// <summary>
	/// The text is refreshed every frame so it follows changes to the static score.
	/// </summary>
	public virtual void  Update (){
		((Text) this.GetComponent<Text>()).text = score.ToString("f0");
	}
}
