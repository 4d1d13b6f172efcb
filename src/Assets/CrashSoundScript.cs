/*
 * Plays the crash clip at 0.7 volume on touching a collider tagged zem, then deactivates the sound
 * object a quarter second later.
 */
using UnityEngine;
using System.Collections;

public class CrashSoundScript : MonoBehaviour {

	public AudioClip crash;
	public AudioSource audio;
	public GameObject sound;

	public void start(){
		sound.SetActive(true);
	}


	public IEnumerator OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "zem"){
			GetComponent<AudioSource>().PlayOneShot(crash, 0.7f);
			yield return new WaitForSeconds(0.25f);
			sound.SetActive(false);
		}
	}
		
}
