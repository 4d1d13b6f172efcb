using UnityEngine;

public class DelPref : MonoBehaviour {


	// Use this for initialization
	public void Start () {
		// Erases all level progress and the stored agreement whenever this object starts.
		PlayerPrefs.DeleteAll ();
	}
	
}
