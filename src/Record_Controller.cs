using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public partial class Record_Controller : MonoBehaviour
{
	public static int record ;
	
	/// <summary>
	/// The text is refreshed every frame so it follows changes to the static record.
	/// </summary>
	public virtual void  Update (){
		((Text) this.GetComponent<Text>()).text = record.ToString("f0");
	}
}
