/*
 * Finish trigger: an object tagged auto saves done5 = 5, then loads the menu.
 */
using UnityEngine;

public class CilScript5 : MonoBehaviour {



	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done5", 5);
			Application.LoadLevel("MenuScene");
		}
	}
}
