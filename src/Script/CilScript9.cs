/*
 * Finish trigger: an object tagged auto loads the menu without saving progress.
 */
using UnityEngine;

public class CilScript9 : MonoBehaviour {



	public void OnTriggerEnter2D(Collider2D other){


		if(other.gameObject.tag == "auto"){
			Application.LoadLevel("MenuScene");
		}
	}
}
