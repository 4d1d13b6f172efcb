/*
 * UkazReklamu forwards a RequestBanner message to the rek object.
 */
using UnityEngine;

public class ReklamaGame : MonoBehaviour {

	public GameObject rek;

    // Use this for initialization
    public void Start() {
    }
	
	public void UkazReklamu (){
		rek.SendMessage ("RequestBanner");

	}

}
