/*
 * Scales the bar's width to the shared Challenger.life each frame: 10 gives full width, 5 half,
 * and negative values are clamped to 0.
 */
using UnityEngine;


[System.Serializable]
public class Life_Bar : MonoBehaviour {

	
	
	public virtual void Update () {
		
		Vector3 scale = transform.localScale;
		scale.x = Challenger.life/10;
		transform.localScale = scale;
		
		if(transform.localScale.x < 0){
			scale = transform.localScale;
			scale.x = 0;
			transform.localScale = scale;
			}
		
	}
	
}
