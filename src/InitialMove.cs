/*
 * Moves this object forward along its local z each unpaused frame, copying the FireTruck's
 * InfinitePlatform speed until that truck passes z 100, then fixed 0.2.
 */
using UnityEngine;

public class InitialMove : MonoBehaviour {

	public bool StartGame;

	public float speed;
	public GameObject FireTruck;

	void Start () {

	}

	void Update () {
		if(FireTruck.transform.position.z < 100 && StartGame == true)
		{
			speed = FireTruck.GetComponent<InfinitePlatform>().speed;
		}
		else if(StartGame == true)
		{
			speed = 0.2f;
		}
		if(Time.timeScale > 0)
			transform.Translate (0,0,speed);

	}
}
