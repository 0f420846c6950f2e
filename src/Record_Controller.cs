/*
 * Shows the shared static record value as whole-number text each frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Record_Controller : MonoBehaviour
{
	public static int record ;
	
	public virtual void  Update (){
		GetComponent<Text>().text = record.ToString("f0");
	}
}
