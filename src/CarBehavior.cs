using UnityEngine;

public class CarBehavior : MonoBehaviour {
	public int yrot;
	public GameObject FireTruck;
	public bool flipleft;
	public bool flipright;
	public Transform OriginalPosition;
	public AudioSource honk;

	// Use this for initialization
	void Start () {
		flipleft = false;
		// This stores a reference to the live transform, not a copy of its position, so it always
		// follows the car's current state.
		OriginalPosition = transform;

	}

	/// <summary>
	/// Resets flip state and upright rotation on every enable so a car reused after a flip starts
	/// driving straight again.
	/// </summary>
	void OnEnable()
	{
		flipright=false;
		flipleft=false;
		transform.rotation = Quaternion.Euler(0, yrot, 0);
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale > 0 && InfinitePlatform.EndGame == false)
		{
			// A car only drives while it stays above y = 0.
			if(this.transform.position.y >0)
				this.transform.Translate(0.0f, 0, 0.2f);

			if(flipleft)
			{
				transform.Translate(-0.1f,0.1f,-0.2f);
				transform.Rotate(Vector3.forward,5, Space.World);
			}
			if(flipright)
			{
				transform.Translate(0.1f, 0.1f, -0.2f);
				transform.Rotate(Vector3.forward, -5, Space.World);
			}
		}
	}

	//if a scooter hits your truck it dents 
	void OnTriggerEnter(Collider other)
	{
		// Only the object named exactly LilSquirter counts as the truck; a rename stops all
		// collision effects.
		if(other.gameObject.name == "LilSquirter")
		{
			honk.Play();
			other.gameObject.SendMessage("subtractHP", 50);
			//animate flip left or right depending on if it hit the truck on the left or the right.
			if(other.gameObject.transform.position.x > transform.position.x)
			{
			 	// The car flips away from the side the truck struck; with equal x neither flag is
			 	// set and the car is not flipped.
			 	flipleft = true;
			}
			if(other.gameObject.transform.position.x < transform.position.x)
			{
				flipright = true;
			}
		}
	}
}
