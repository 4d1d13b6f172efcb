/*
 * Agree saves acceptance, hides the consent buttons and panel, and makes the Play button usable.
 */
using UnityEngine;
using UnityEngine.UI;

public class eulaurl : MonoBehaviour {

	public Button PlayButton;

	public GameObject PlayImage;
	public GameObject eulaButton;
	public GameObject policyButton;
	public GameObject ACCEPTButton;
	public GameObject tabulka;

	public void Agree (){

		// licensemanager reads this same key back to skip the consent screen on later runs.
		PlayerPrefs.SetInt ("precteno",1);


		eulaButton.active = false;
		policyButton.active = false;
		tabulka.active = false;
		ACCEPTButton.active = false;
		PlayButton.interactable = true;
		PlayImage.active = true;

	}

}
