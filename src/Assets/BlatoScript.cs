using UnityEngine;

public class BlatoScript : MonoBehaviour{
	public Transform start;
	public Transform cil;
	public bool zasah = false;
	public bool zasah1 = false;
	public GameObject blato;

	// Use this for initialization
	public void Start () {
		
	}

	public void FixedUpdate () {
		rc1 ();


		if (zasah && zasah1) {
			blato.SetActive (true);
		} else {
			blato.SetActive (false);
		}



	}

	public void rc1(){
		Debug.DrawLine (start.position, cil.position, Color.blue);
		zasah1 = Physics2D.Linecast (start.position, cil.position, 1 << LayerMask.NameToLayer ("ground"));
	}

	public void zap(){
		zasah = true;
	}

	public void vyp() {
		zasah = false;
	}
}
