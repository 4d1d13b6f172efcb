/*
 * Finish trigger: an object tagged auto saves done3 = 3, then loads the menu.
 */
using UnityEngine;

public class CilScript3 : MonoBehaviour {



	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done3", 3);
			Application.LoadLevel("MenuScene");
		}
	}
}
