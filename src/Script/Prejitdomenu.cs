/*
 * Sends znic to InterestObjekt, then loads the menu scene.
 */
using UnityEngine;

public class Prejitdomenu : MonoBehaviour {

	public GameObject InterestObjekt;

	public void LoadLevMenu (){
		InterestObjekt.SendMessage ("znic");
		Application.LoadLevel ("MenuScene");
	}
}
