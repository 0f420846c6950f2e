/*
 * Each frame, shows the shared money value rounded to a whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour { // class

		
	void Update () {	
		
		GetComponent<Text>().text = Controller.money.ToString("f0");
		
	}

}
