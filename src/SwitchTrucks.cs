/*
 * On a Switch message, hides truck1, shows truck2 and stops the spray.
 */
using UnityEngine;

public class SwitchTrucks : MonoBehaviour {
	public GameObject truck1;
	public GameObject truck2;
	public ParticleSystem spray;
	void Switch()
	{
		truck1.SetActive (false);
		truck2.SetActive (true);
		spray.Stop ();
	}
}
