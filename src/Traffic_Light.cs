/*
 * Plays a race-start light sequence on a UI Image and AudioSource, then removes itself. After 2 s
 * it shows three images one second apart, each with the first beep, then the fourth image with the
 * second beep. It destroys its GameObject 2 s later, about 7 s after start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Traffic_Light : MonoBehaviour
{
	public Sprite	image_01;
	public Sprite	image_02;
	public Sprite	image_03;
	public Sprite	image_04;
	public AudioClip audio_beep_01;
	public AudioClip audio_beep_02;

	public IEnumerator Start()
	{
		yield return new WaitForSeconds (2);
		GetComponent<Image>().sprite = image_01;
		GetComponent<AudioSource>().clip = audio_beep_01;
		GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (1);
		GetComponent<Image>().sprite = image_02;
		GetComponent<AudioSource>().clip = audio_beep_01;
		GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (1);
		GetComponent<Image>().sprite = image_03;
		GetComponent<AudioSource>().clip = audio_beep_01;
		GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (1);
		GetComponent<Image>().sprite = image_04;
		GetComponent<AudioSource>().clip = audio_beep_02;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2);

		// Destroying the GameObject also ends this coroutine.
		Destroy(gameObject);

	}
}
