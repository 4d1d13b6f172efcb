/*
 * Finish trigger: an object tagged auto saves done2 = 2, then loads the menu.
 */
using UnityEngine;

public class CilScript2 : MonoBehaviour {
	 

	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			PlayerPrefs.SetInt("done2", 2);
			Application.LoadLevel("MenuScene");
		}
	}
}
