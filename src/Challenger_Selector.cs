/*
 * Swaps which of three models is shown: it first hides the one named by the inspector's challenger
 * value, then activates one picked at random.
 */
using UnityEngine;

[System.Serializable]
public class Challenger_Selector : MonoBehaviour {

	
	public int challenger = 1;
	
	public GameObject challenger_01;
	public GameObject challenger_02;
	public GameObject challenger_03;
	
	
	public virtual void Start () {
		
		if(challenger == 1) challenger_01.SetActive(false);
		if(challenger == 2) challenger_02.SetActive(false);
		if(challenger == 3) challenger_03.SetActive(false);
		
		// Random.Range(1,4) yields 1 to 3; the hidden model can be picked again and simply
		// re-enabled.
		challenger = Random.Range(1,4);
		
		if(challenger == 1) challenger_01.SetActive(true);
		if(challenger == 2) challenger_02.SetActive(true);
		if(challenger == 3) challenger_03.SetActive(true);
	}
	
}
