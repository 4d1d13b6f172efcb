using UnityEngine;

public class allcompo : MonoBehaviour {

	public PhysicMaterial Pneumaterial;

	// Use this for initialization
	public void Start () {



	
	}
	
	// Update is called once per frame
	public void Update () {

		// Repeated every frame, keeping all wheel joints disabled and bounciness at 1.
		WheelJoint2D[] wheels = GetComponents<WheelJoint2D>();
		
		foreach (WheelJoint2D wheel in wheels){
			wheel.enabled = false;
		}

		Pneumaterial.bounciness = 1;

	}
}
