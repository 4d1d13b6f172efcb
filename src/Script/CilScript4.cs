/*
 * Finish trigger: an object tagged auto saves done4 = 4, then loads the menu.
 */
using UnityEngine;

public class CilScript4 : MonoBehaviour {



	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done4", 4);
			Application.LoadLevel("MenuScene");
		}
	}
}
