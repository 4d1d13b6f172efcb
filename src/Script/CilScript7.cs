/*
 * Finish trigger: an object tagged auto saves done7 = 7, then loads the menu.
 */
using UnityEngine;

public class CilScript7 : MonoBehaviour {



	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done7", 7);
			Application.LoadLevel("MenuScene");
		}
	}
}
