/*
 * Gives each instance a random look: Start picks a number from 1 to 5 and assigns the matching
 * texture to the renderer's material.
 */
using UnityEngine;

[System.Serializable]
public class Texture_Update : MonoBehaviour {

	public Texture item_c_01;
	public Texture item_c_02;
	public Texture item_c_03;
	public Texture item_c_04;
	public Texture item_c_05;
	
	public int random_texture = 1;
	
	private int material_number;
	
	public virtual void Start () {	
		// Integer Random.Range excludes 6, so each of the five textures is equally likely.
		random_texture = Random.Range(1,6);
		
		// Renderer.material returns this object's own material instance, so other objects sharing
		// the material are unaffected.
		if(random_texture == 1) GetComponent<Renderer>().material.mainTexture = item_c_01;
		if(random_texture == 2) GetComponent<Renderer>().material.mainTexture = item_c_02;
		if(random_texture == 3) GetComponent<Renderer>().material.mainTexture = item_c_03;
		if(random_texture == 4) GetComponent<Renderer>().material.mainTexture = item_c_04;
		if(random_texture == 5) GetComponent<Renderer>().material.mainTexture = item_c_05;
	}
	
}
