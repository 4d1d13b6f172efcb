/*
 * Button handlers that each load one of nine level scenes by name, plus one that quits the
 * application.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}

	public void loadlevel1(){
		// Loading by name needs the scene to be listed in the build settings under exactly this
		// name.
		Application.LoadLevel ("scenaKopce1");
	}

	public void loadlevel2(){
		Application.LoadLevel ("scenaKopce2");
	}

	public void loadlevel3(){
		Application.LoadLevel ("scenaKopce3");
	}

	public void loadlevel4(){
		Application.LoadLevel ("scenaPoust1");
	}

	public void loadlevel5(){
		Application.LoadLevel ("scenaPoust2");
	}

	public void loadlevel6(){
		Application.LoadLevel ("scenaPoust3");
	}

	public void loadlevel7(){
		Application.LoadLevel ("scenaHory1");
	}

	public void loadlevel8(){
		Application.LoadLevel ("scenaHory2");
	}

	public void loadlevel9(){
		Application.LoadLevel ("scenaHory3");
	}

	public void vypnout(){
		// Quit does nothing inside the editor.
		Application.Quit ();
	}
	
}
