/*
 * On start it turns off the hinge motor and sets the hinge limits to -70..70 degrees.
 */
using UnityEngine;

public class hlavarotace : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		HingeJoint2D hing = GetComponent<HingeJoint2D> ();
		JointAngleLimits2D Limit = hing.limits;
		hing.useMotor = false;
		
		Limit.min = -70;
		Limit.max = 70;
		
		hing.limits = Limit;
	}
}
