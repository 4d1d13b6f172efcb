using UnityEngine;

public class cHECKpOINT : MonoBehaviour {

	public Time1 sc;
	public GameObject cam;
	public int hodnota = 20;

	public void Start () {
		cam = GameObject.Find ("Main Camera"); // nalezeni camera
		sc = cam.GetComponent<Time1> (); // komponenta stopky

	}


	public void OnTriggerEnter2D(Collider2D other){
		
		
		if(other.gameObject.tag == "auto"){ // kola musi mit tag auto
			
			sc.pridat1 (hodnota); // checkpoint
			
			gameObject.SetActive(false);
		}
	}
}
