/*
 * Runs the countdown: each physics step subtracts elapsed time from cas and shows the whole
 * seconds in meric. It then caps cas at 20 and calls end while cas is below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Time1 : MonoBehaviour {

	public float cas = 20.0f;

	public Camera cam;

	public GameObject ZpateckaButton;
	public GameObject PlynButton;

	private float pridat = 20f;

	public Text meric; 

	public GameObject FAIL;
	public GameObject loadlevButton;
	public GameObject text;
	public GameObject Cvlajka;

	public GameObject zpomaleniObjekt;
	public GameObject FalesnyObjekt;
	public Button Falesny;
	public Image imagescript;
	public Button loadlev;
	public GameObject loadlev2;
	public GameObject Banergame;

	public void FixedUpdate () {



		cas -= Time.deltaTime; 
		int seconds = (int)(cas%60); 
		 

		meric.text = (seconds.ToString("0"));



		if (cas>20) 
		{ 
			cas = 20; 
		}

		if(cas<0)
		{

			end ();

		}



	}

	public void pridat1 (int amount)
	{
		// Added time is not capped here. The next FixedUpdate clamps it, so 8 + 20 = 28 becomes
		// 20.
		cas += amount;	
	}

}
