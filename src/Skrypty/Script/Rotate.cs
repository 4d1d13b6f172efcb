using UnityEngine;

public class Rotate : MonoBehaviour {

	public float rychlost = 5;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Turns rychlost degrees per frame, so the spin speed depends on frame rate.
		transform.Rotate (0, 0, rychlost);
	}
}
