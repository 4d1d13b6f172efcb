/*
 * Clamps the orthographic size to minzoom..maxzoom each frame. It then grows the size while zoom
 * is on and shrinks it otherwise.
 */
using UnityEngine;

public class camerazoom : MonoBehaviour {

	public float smooth = 10;

	public int maxzoom = 14;
	public int minzoom = 10;

	public Camera kamera;

	public bool zoom = false;

	public void Update () {




		if (kamera.orthographicSize > maxzoom){
			kamera.orthographicSize = maxzoom;
		}

		if (kamera.orthographicSize < minzoom){
			kamera.orthographicSize = minzoom;
		}



		//proti dopad/rotace
		if (zoom) {
			// With maxzoom 14 and a 0.02 s frame, this adds 0.036. The clamp runs before this
			// change, so the size can pass a bound for one frame.
			kamera.orthographicSize = kamera.orthographicSize + 25 * Time.deltaTime / maxzoom;
		} else {
			kamera.orthographicSize = kamera.orthographicSize - 5 * Time.deltaTime / minzoom;
		}




	}

	public void zapZoom() {
		zoom = true;
	}


	public void vypZoom(){
		zoom = false;
	}



}
