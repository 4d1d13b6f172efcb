using UnityEngine;

public class ReklamaGame : MonoBehaviour {

	public GameObject rek;

    // Use this for initialization
    public void Start() {
        GameObject find = GameObject.Find("ReklamaObject");
    }
	
	public void UkazReklamu (){
		rek.SendMessage ("RequestBanner");

	}

}
