/*
 * Moves and spins a pickup each unpaused frame. When LilSquirter touches it, it plays a sound,
 * grants a reward chosen by a roll made at Start, then deactivates itself.
 */
using UnityEngine;

public class Star : MonoBehaviour {
	public GameObject MoniesScript;
	public GameObject PowerUpScript;
	public AudioSource PowerUp;
	public GameObject Btn;

	public int rand;
	public bool yes;
	// Use this for initialization
	void Start () 
	{
		// The integer Range excludes 15, so rand is 0 to 14.
		rand = Random.Range (0, 15);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Time.timeScale > 0) 
		{
			transform.Rotate (0, 3, 0);
			transform.Translate (0, 0, .65f, Space.World);
		}
		yes = Btn.activeInHierarchy;
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "LilSquirter") 
		{
			PowerUp.Play ();
			// A roll of 0, or a hidden Btn, gives 40000 monies; 1 to 7 gives double fire, 8 to 11
			// coin power, and 12 to 14 a free shield.
			if (rand == 0 || Btn.activeInHierarchy == false ) 
			{	
				MoniesScript.SendMessage ("AddMonies", 40000);
			} else if (rand > 0 && rand < 8) 
			{
				PowerUpScript.SendMessage("DoubleFireMonies", 1);
			} else if (rand >= 8 && rand < 12) 
			{
				PowerUpScript.SendMessage ("CoinPower", 1);
			} else if (rand >= 12) 
			{
				PowerUpScript.SendMessage ("ShieldUp", 1);
				PowerUpScript.SendMessage ("ShieldRefill");
				PowerUpScript.SendMessage ("UnlimitedFuel", 1);
			}
			gameObject.SetActive (false);
		}
	}
}
