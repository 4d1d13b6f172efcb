using UnityEngine;

/// <summary>
/// Negative speed is forward: plyn adds akcelerace, zpatecka adds akcelerace1.
/// </summary>
public class carcontrol : MonoBehaviour {

	public GameObject naprava;

	public WheelJoint2D USEMotor;

	public Rigidbody2D rigid;
	public Transform teziste;

	//maximum rychlosti auta
	public float maxspeed = -1200f;
	public float minspeed;
	public float speed;

	//udava zrychleni auta pri stlaceni tlacitka
	public float akcelerace = -600f;
	public float akcelerace1 = 200f;

	//udava zpomaleni auta pokud je tlacitko uvolneno
	public float deakcelerace = 50f;
	public float deakcelerace2 = 50f;

	//kontrola zda se auto zrychluje
	public bool plyn = false;
	public bool zpatecka = false;

	//deakcelerace rychlosti
	public float deakceleracerychlost = 50;

	//zakladni vyska motoru
	public int startpitch = 1;

	// Use this for initialization
	 public void Start () {

		GetComponent<AudioSource>().Play();
		GetComponent<AudioSource>().pitch = startpitch;
		// Overrides any inspector value at start.
		akcelerace1 = 300f;
		//nastaveni rychlosti na 0 pro rozjezd z nuly
		speed = 0;

		//inicializace motoru
		USEMotor.useMotor = false;




		rigid = GetComponent<Rigidbody2D>();
		rigid.centerOfMass = teziste.transform.localPosition;
	}
	
	// Update is called once per frame
	public void Update () {


		//zvuk motoru

		EngineSound ();
	}


	public void FixedUpdate () {
		//omezeni hodnot rychlosti auta

		if (speed < maxspeed) {

			speed = maxspeed;
		}


		if(speed > 200f){

			speed = 200f;

		}






		//zkontroluje se poveseni na plyn
		if (plyn) 
		{	


			//inicializace motoru
			USEMotor.useMotor = true;


			//zrychleni motoru (-speed => pouze pokud se s plynem jede nizke maximum)
			speed += akcelerace * Time.deltaTime; 


			//vycitani vektoru rychlosti

			JointMotor2D motor = naprava.GetComponent<WheelJoint2D> ().motor;
			//nastaveni vektoru rychlosti aby se roztocily kolecka
			motor.motorSpeed =  speed; 
			//vraceni vektoru rychlosti do naseho Joint2D, ktery obsahuje parametry motoru
			naprava.GetComponent<WheelJoint2D> ().motor = motor;



		}

		//pokud se pusti tlacitko, volab se funkce volnobeh (tedy auto se zpomali)

		if (!plyn) 
		{
			volnobeh ();
		}



		// Not exclusive with plyn: with both set, speed changes by -600 + 300 = -300 per second.
		if (zpatecka) 
		{	

			//inicializace motoru
			USEMotor.useMotor = true;


			speed += akcelerace1 * Time.deltaTime; 


			//vycitani vektoru rychlosti

			JointMotor2D motor = naprava.GetComponent<WheelJoint2D> ().motor;
			//nastaveni vektoru rychlosti aby se roztocily kolecka
			motor.motorSpeed =  speed; 
			//vraceni vektoru rychlosti do naseho Joint2D, ktery obsahuje parametry motoru
			naprava.GetComponent<WheelJoint2D> ().motor = motor;


		}




	}

	public void Plyn () 
	{
		plyn = true;
	}


	public void brzda () 
	{
		zpatecka = true;
	}

	public void volnobeh () 
	{
		plyn = false;

		// Rounding first sends values like -0.4 to 0, skipping the deceleration.
		speed = Mathf.Round (speed);

		//omezeni auta aby se neotocilo na stranu
		if (speed < (-0.1)) 
		{

			// With the next line this adds 500 × deakcelerace per second; at 50 and 0.02 s steps:
			// -1200, -700, -200, 300.
			speed = speed + deakcelerace * 200 * Time.deltaTime; //negativnost rychlosti auta odebira pri kazdem updatu
			speed = speed + deakcelerace*300 * Time.deltaTime;


			//vycitani vektoru rychlosti
			JointMotor2D motor = naprava.GetComponent<WheelJoint2D> ().motor;
			//nastaveni vektoru rychlosti motoru aby se kolecka zastavila
			motor.motorSpeed = speed;
			//vraceni vektoru rychlosti
			naprava.GetComponent<WheelJoint2D> ().motor = motor;

			//vypnuti motoru
			USEMotor.useMotor = false;
		}

	}

	public void volnobeh1 () 
	{
		zpatecka = false;

		// Drops 200 × deakcelerace2 per second and leaves the axle motor speed unchanged.
		speed = speed - deakcelerace2*200 * Time.deltaTime; //negativnost rychlosti auta odebira pri kazdem updatu


		//vypnuti motoru
	 	USEMotor.useMotor = false; 


	}

	public void EngineSound (){
		// -1200 gives pitch 2, 0 gives 1, 200 about 0.83; maxspeed must not be 0.
		float gearPitch = speed / maxspeed + startpitch;
		GetComponent<AudioSource>().pitch = gearPitch;
	}

}
