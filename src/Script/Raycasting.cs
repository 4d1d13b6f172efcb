/*
 * Each physics step casts a line from start to cil against the ground layer. A hit puts the centre
 * of mass at teziste, otherwise at teziste2.
 */
using UnityEngine;

public class Raycasting : MonoBehaviour {

	public Transform start;
	public Transform cil;
	public bool zasah = false;
	public Rigidbody2D rigid;
	public Transform teziste;
	public Transform teziste2;

	// Use this for initialization
	public void Start () {
		rigid = GetComponent<Rigidbody2D>();
		// Start sets teziste first so the body has a defined centre before the first cast.
		rigid.centerOfMass = teziste.transform.localPosition;

	}
	
	public void FixedUpdate () {
		rc ();


		if (zasah) {
			rigid.centerOfMass = teziste.transform.localPosition;
		} else {
			rigid.centerOfMass = teziste2.transform.localPosition;
		}

		

	}

	public void rc(){
		Debug.DrawLine (start.position, cil.position, Color.red);
		// Linecast's result converts to true only when a ground collider lies between the two
		// points.
		zasah = Physics2D.Linecast (start.position, cil.position, 1 << LayerMask.NameToLayer ("ground"));
	}
}
