/*
 * Each physics step casts a ray downward for vzdalenost units against the ground mask. A hit puts
 * the rigidbody's centre of mass at teziste; a miss moves it to teziste2.
 */
using UnityEngine;

public class Raycast2D : MonoBehaviour {


	public int vzdalenost=1;

	public Rigidbody2D rigid;
	public Transform teziste;
	public Transform teziste2;
	public LayerMask ground;

	public bool zasah;


	// Use this for initialization
	public void Start () {
		rigid = GetComponent<Rigidbody2D>();
		// centerOfMass takes a local-space point, hence the marker's localPosition.
		rigid.centerOfMass = teziste.transform.localPosition;
	}
	
	public void FixedUpdate () {

		paprsek();
	}

	public void paprsek() {

		Vector3 forward = transform.TransformDirection(-Vector3.up) * vzdalenost;
		Debug.DrawRay (transform.position, forward, Color.green);


		// A RaycastHit2D converts to true only when a collider on a ground-mask layer was hit.
		if(Physics2D.Raycast(transform.position * vzdalenost, -Vector2.up, vzdalenost, ground)){	

			rigid.centerOfMass = teziste.transform.localPosition;
			zasah = true;
			Debug.Log("  YES");

		}else{
			zasah = false;
			rigid.centerOfMass = teziste2.transform.localPosition;
		}



			

		}
}
