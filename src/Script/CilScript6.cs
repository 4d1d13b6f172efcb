/*
 * Finish trigger: an object tagged auto saves done6 = 6, then loads the menu.
 */
using UnityEngine;

public class CilScript6 : MonoBehaviour {



	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done6", 6);
			Application.LoadLevel("MenuScene");
		}
	}
}
