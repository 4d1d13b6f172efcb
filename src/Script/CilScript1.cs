/*
 * Finish trigger: an object tagged auto saves done1 = 1, then loads the menu.
 */
using UnityEngine;

public class CilScript1 : MonoBehaviour {
	 

	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done1", 1);
			Application.LoadLevel("MenuScene");
		}
	}
}
