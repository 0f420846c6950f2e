/*
 * Rotates -0.6 degrees around Z per frame, so 60 fps gives 36 degrees a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Star_Rotate : MonoBehaviour { // class

	private float speed = -0.6f;
		
	void Update () {	
		
		
		
		
		this.GetComponent<RectTransform>().Rotate(new Vector3(0, 0, speed));
		

	}	

}
