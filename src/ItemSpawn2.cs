/*
 * Fills the road ahead with traffic and coins by pushing a generation point forward. While the
 * point is less than 150 units from this object, each frame makes one random roll, may spawn
 * something at the point, then moves the point 20 units along its own z.
 */
using UnityEngine;

public class ItemSpawn2 : MonoBehaviour {
	public Transform generationPoint;
	public float distanceBetween;

    public GameObject GreenCar;
    public GameObject BlackCar;
    public GameObject RedCar;
    public GameObject YellowCar;
    public GameObject GreenBus;
    public GameObject RedBus;
    public GameObject PurpleBus;
    public GameObject YellowBus;
    public GameObject Coin;

    public int RandomCar;

    public float IncreaseVehicles;
    public int RandomCarCap;

    // Use this for initialization
    void Start () {
        RandomCarCap = 100;
    }
	
	// Update is called once per frame
	void Update () {
        // Grows by 0.1 per frame, so it passes 50 after roughly 500 frames, which takes less real
        // time at higher frame rates.
        IncreaseVehicles += .1f;
        if (IncreaseVehicles > 50)
        {
            RandomCarCap = 30;
        }
        // When the point falls within 150 units, it moves ahead by 20 units per frame rather than
        // all at once.
        distanceBetween = Vector3.Distance (generationPoint.position, transform.position);
		if (distanceBetween < 150) {
            // The int overload excludes 65, giving 0 to 64: each of the eight vehicles has a 1 in
            // 65 chance, a coin row 4 in 65 and a single coin 1 in 65, while the other 52 values
            // spawn nothing.
            RandomCar = Random.Range(0, 65);
            if (RandomCar == 1)
            {
                Instantiate(GreenCar, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar == 2)
            {
                Instantiate(YellowCar, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar == 3)
            {
                Instantiate(BlackCar, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar == 4)
            {
                Instantiate(RedCar, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar == 5)
            {
                Instantiate(GreenBus, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar == 6)
            {
                Instantiate(RedBus, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar == 7)
            {
                Instantiate(YellowBus, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar == 8)
            {

                Instantiate(PurpleBus, generationPoint.position, GreenCar.transform.rotation);
            }
            if (RandomCar > 8 && RandomCar <= 12)
            {
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
                // Spaces six coins 1.5 units apart, leaving the point 7.5 units ahead; with the
                // usual 20 that makes 27.5 in all, so the next spawn starts past the row.
                generationPoint.transform.Translate(0, 0, 1.5f);
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
                generationPoint.transform.Translate(0, 0, 1.5f);
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
                generationPoint.transform.Translate(0, 0, 1.5f);
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
                generationPoint.transform.Translate(0, 0, 1.5f);
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
                generationPoint.transform.Translate(0, 0, 1.5f);
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
                
            }
            if (RandomCar == 13)
            {
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
                

            }
            
            generationPoint.transform.Translate(0,0, 20);

        }
	}
}
