/*
 * Drives the level-select locks. Main copies the saved doneN flags from PlayerPrefs into fields,
 * and Update applies them every frame. A matching flag unlocks the next level's button and hides
 * lock zamekN. The finish triggers save doneN = N, so each check compares against its own level
 * number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerScript : MonoBehaviour {

	public Button Button2;
	public Button Button3;
	public Button Button4;
	public Button Button5;
	public Button Button6;
	public Button Button7;
	public Button Button8;
	public Button Button9;

	public GameObject zamek1;
	public GameObject zamek2;
	public GameObject zamek3;
	public GameObject zamek4;
	public GameObject zamek5;
	public GameObject zamek6;
	public GameObject zamek7;
	public GameObject zamek8;

	public int done1 = 0;
	public int done2 = 0;
	public int done3 = 0;
	public int done4 = 0;
	public int done5 = 0;
	public int done6 = 0;
	public int done7 = 0;
	public int done8 = 0;

	/// <summary>
	/// Until Main runs, the fields keep their defaults of 0, so buttons 2 to 9 stay locked with
	/// their locks shown.
	/// </summary>
	public void Update (){
		// Only the exact values N and 0 are handled. Any other stored value leaves that button and
		// lock as they were.
		if (done1 == 1) {
			Button2.interactable = true;
			zamek1.active = false;
		} else if (done1 == 0) {
			Button2.interactable = false;
			zamek1.active = true;
		}

		if (done2 == 2) {
			Button3.interactable = true;
			zamek2.active = false;
		} else if (done2 == 0) {
			zamek2.active = true;
			Button3.interactable = false;
		}

		if (done3 == 3) {
			zamek3.active = false;
			Button4.interactable = true;
		} else if (done3 == 0) {
			zamek3.active = true;
			Button4.interactable = false;
		}

		if (done4 == 4) {
			zamek4.active = false;
			Button5.interactable = true;
		} else if (done4 == 0) {
			zamek4.active = true;
			Button5.interactable = false;
		}

		if (done5 == 5) {
			zamek5.active = false;
			Button6.interactable = true;
		} else if (done5 == 0) {
			zamek5.active = true;
			Button6.interactable = false;
		}

		if (done6 == 6) {
			zamek6.active = false;
			Button7.interactable = true;
		} else if (done6 == 0) {
			zamek6.active = true;
			Button7.interactable = false;
		}

		if (done7 == 7) {
			zamek7.active = false;
			Button8.interactable = true;
		} else if (done7 == 0) {
			zamek7.active = true;
			Button8.interactable = false;
		}

		if (done8 == 8) {
			zamek8.active = false;
			Button9.interactable = true;
		} else if (done8 == 0) {
			zamek8.active = true;
			Button9.interactable = false;
		}
}
	
/// <summary>
/// GetInt returns 0 for a missing key, so an unfinished level reads as locked. For example, after
/// level 3 is finished, done3 = 3 enables Button4 and hides zamek3.
/// </summary>
public void Main() {
		done1 = PlayerPrefs.GetInt ("done1");
		done2 = PlayerPrefs.GetInt ("done2");
		done3 = PlayerPrefs.GetInt ("done3");
		done4 = PlayerPrefs.GetInt ("done4");
		done5 = PlayerPrefs.GetInt ("done5");
		done6 = PlayerPrefs.GetInt ("done6");
		done7 = PlayerPrefs.GetInt ("done7");
		done8 = PlayerPrefs.GetInt ("done8");
	}
}
