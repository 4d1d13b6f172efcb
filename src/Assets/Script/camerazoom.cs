using UnityEngine;

public class camerazoom : MonoBehaviour {

	public float smooth = 10;

	public int maxzoom = (int)14f;
	public int minzoom = (int)10f;

	public Camera kamera;

	public bool bol = false;

	public void Update () {




		if (kamera.orthographicSize > 14f){
			kamera.orthographicSize = 14f;
		}

		if (kamera.orthographicSize < 10f){
			kamera.orthographicSize = 10f;
		}



		//proti dopad/rotace
		if (bol) {
			kamera.orthographicSize = kamera.orthographicSize + 25 * Time.deltaTime / maxzoom;
		} else {
			kamera.orthographicSize = kamera.orthographicSize - 5 * Time.deltaTime / (minzoom);
		}




	}

	public void zapZoom() {
		bol = true;
	}


	public void vypZoom(){
		bol = false;
	}



}
