/*
 * Detects the crash as a line from start_s to cil_s touching ground. On the first hit it disables
 * every WheelJoint2D on this object, shows kour and starts konec. After 1.9 s konec hides the
 * driving UI and stops the timer and head scripts. After 2.5 s more it sends messages by name to
 * zpomaleniObjekt and Banergame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RaycastingDestroy : MonoBehaviour {

	public Transform start_s;
	public Transform cil_s;
	public bool zasah_s = false;
	public GameObject kour;
	public Time1 tscript;
	public GameObject text;
	public Camera cam;

	public GameObject ZpateckaButton;
	public GameObject PlynButton;
	public GameObject FAIL;
	public GameObject loadlevButton;
	public GameObject Cvlajka;
	public hlavarotace hlava;

	public GameObject zpomaleniObjekt;
	public GameObject FalesnyObjekt;
	public Button Falesny;
	public Image imagescript;
	public Button loadlev;
	public GameObject loadlev2;
	public GameObject Banergame;



	public void FixedUpdate () {
		rc_s ();
		if (zasah_s) {

			WheelJoint2D[] wheels = GetComponents<WheelJoint2D>();
			foreach (WheelJoint2D wheel in wheels){
				wheel.enabled = false;
			}
			kour.SetActive (true);
			StartCoroutine (konec ());
			// Disabling the component stops FixedUpdate, so this branch runs once. The coroutine
			// keeps going because disabling a MonoBehaviour does not stop it.
			enabled = false;



		}

	}

	public IEnumerator konec() {

		yield return new WaitForSeconds (1.9f);

		ZpateckaButton.SetActive (false);
		PlynButton.SetActive (false);
		// Freezing Time1 keeps its countdown from reaching end afterwards.
		tscript.enabled = false;
		text.SetActive (false);
		FAIL.SetActive (false);
		loadlevButton.SetActive (false);
		Cvlajka.SetActive (false);
		hlava.enabled = false;

		yield return new WaitForSeconds (2.5f);
		zpomaleniObjekt.SendMessage ("znic");

		// Find returns only an active object with this exact name. With none, the banner messages
		// are sent; otherwise znicbanner is.
		GameObject rek = GameObject.Find ("ReklamaObject");
		if (rek == null) {
			zpomaleniObjekt.SendMessage ("ukazatBaneruOnStart");
			ukazatbanerfunkce ();
		}
		else{
			zpomaleniObjekt.SendMessage ("znicbanner");
		}

	// A null Falesny skips the final swap, leaving loadlev and loadlev2 as the scene set them.
	if (Falesny != null) {	
		UkazatInterestial ();
	}

	}

	public void ukazatbanerfunkce(){
		zpomaleniObjekt.SendMessage ("aktivaceBanneru");
	}

	public void UkazatInterestial(){
		Banergame.SendMessage ("znicbanner");
		Falesny.interactable = false;
		imagescript.enabled = false;
		FalesnyObjekt.SetActive (false);
		zpomaleniObjekt.SendMessage ("UkazatReklamu");
		loadlev.interactable = true;
		loadlev2.SetActive (true);
	}


	public void rc_s(){
		Debug.DrawLine (start_s.position, cil_s.position, Color.green);
		zasah_s = Physics2D.Linecast (start_s.position, cil_s.position, 1 << LayerMask.NameToLayer ("ground"));
	}
}
