/*
 * Button handler that switches to the scene named MenuScene.
 */
using UnityEngine;

public class prechodscript : MonoBehaviour {

	public void prechod(){
		Application.LoadLevel ("MenuScene");
	}

}
