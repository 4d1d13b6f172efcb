using UnityEngine;

public class Checkpoint : MonoBehaviour {

	public Time1 tscript;
	public GameObject cam;
	public int hodnota = 20;

	public void Start () {
		cam = GameObject.Find ("Main Camera"); // nalezeni camera
		tscript = cam.GetComponent<Time1> (); // komponenta stopky

	}


	public void OnTriggerEnter2D(Collider2D other){
		
		
		if(other.gameObject.tag == "auto"){ // kola musi mit tag auto
			
			tscript.pridat1 (hodnota); // checkpoint
			
			// Hidden after use, so the checkpoint adds time once.
			gameObject.SetActive(false);
		}
	}
}
