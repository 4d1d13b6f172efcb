/*
 * Each physics step casts a line from start to cil against the ground layer. The blato object is
 * shown only while plyn is set and that line hits ground; zap sets plyn and vyp clears it.
 */
using UnityEngine;

public class BlatoScript : MonoBehaviour{
	public Transform start;
	public Transform cil;
	public bool plyn = false;
	public bool zasah = false;
	public GameObject blato;

	// Use this for initialization
	public void Start () {
		
	}

	public void FixedUpdate () {
		rc1 ();


		if (plyn && zasah) {
			blato.SetActive (true);
		} else {
			blato.SetActive (false);
		}



	}

	public void rc1(){
		Debug.DrawLine (start.position, cil.position, Color.blue);
		// The mask 1 << layer index selects the ground layer alone.
		zasah = Physics2D.Linecast (start.position, cil.position, 1 << LayerMask.NameToLayer ("ground"));
	}

	public void zap(){
		plyn = true;
	}

	public void vyp() {
		plyn = false;
	}
}
