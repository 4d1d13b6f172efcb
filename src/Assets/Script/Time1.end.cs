/*
 * Closes a run with FAIL shown: hides the driving buttons, the text and the flag, stops this
 * behaviour and sends zpomaleniObjekt znic. With an active object named ReklamaObject it only
 * drops the banner; without one it raises a banner. A set Falesny also swaps the fake button for
 * loadlev.
 */
using UnityEngine;

public partial class Time1 : MonoBehaviour {

	public void end () {

		ZpateckaButton.SetActive (false);
		PlynButton.SetActive (false);
		text.SetActive (false);
		loadlevButton.SetActive (false);
		Cvlajka.SetActive (false);
		FAIL.SetActive (true);
		enabled = false;

		zpomaleniObjekt.SendMessage ("znic");

		GameObject rek = GameObject.Find ("ReklamaObject");
		if (rek == null) {
			zpomaleniObjekt.SendMessage ("ukazatBaneruOnStart");
			zpomaleniObjekt.SendMessage ("aktivaceBanneru");
		}
		else{
			zpomaleniObjekt.SendMessage ("znicbanner");
		}

		if (Falesny != null) {
			Banergame.SendMessage ("znicbanner");
			Falesny.interactable = false;
			imagescript.enabled = false;
			FalesnyObjekt.SetActive (false);
			zpomaleniObjekt.SendMessage ("UkazatReklamu");
			loadlev.interactable = true;
			loadlev2.SetActive (true);
		}
	}
}
