/*
 * Finish trigger: an object tagged auto saves done8 = 8, then loads the menu.
 */
using UnityEngine;

public class CilScript8 : MonoBehaviour {



	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done8", 8);
			Application.LoadLevel("MenuScene");
		}
	}
}
