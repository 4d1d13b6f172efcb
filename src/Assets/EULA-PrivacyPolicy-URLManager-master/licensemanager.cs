/*
 * Shows the accepted state, with Play usable and the consent buttons and panel hidden, whenever
 * precteno equals 1. Update reapplies it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class licensemanager : MonoBehaviour {

	public Button PlayButton;

	public GameObject PlayImage;
	public GameObject eulaButton;
	public GameObject policyButton;
	public GameObject ACCEPTButton;
	public GameObject tabulka;


	public int precteno = 0;

	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {

		if (precteno == 1) {

			PlayButton.interactable = true;
			PlayImage.active = true;

			eulaButton.active = false;
			policyButton.active = false;
			tabulka.active = false;
			ACCEPTButton.active = false;
		}
		
	}



	public void Main() {
		// GetInt returns 0 for a missing key. Until Main runs, precteno keeps its Inspector value.
		precteno = PlayerPrefs.GetInt ("precteno");
	}

}
