using UnityEngine;

/// <summary>
/// Keeps moving the generation point ahead of this object while it is within 150 units, placing
/// vehicles or coins at each step.
/// </summary>
public class CarSpawn : MonoBehaviour
{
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

    // Start is called before the first frame update
    void Start()
    {
        RandomCarCap = 100;

    }

    // Update is called once per frame
    void Update()
    {
        // Grows by 0.1 per frame, so it passes 50 after about 500 frames; the rate depends on
        // frame rate, not time.
        IncreaseVehicles = IncreaseVehicles + .1f;

        // Once past 50, RandomCarCap drops from 100 to 30, so the roll below fills more slots.
        if (IncreaseVehicles > 50)
        {
            RandomCarCap = 30;  
        }

        distanceBetween = Vector3.Distance(generationPoint.position, transform.position);

        // Each frame that passes this check pushes the point 20 units further, so it stops once
        // the point is 150 or more units away.
        if (distanceBetween < 150f)
        {
            // Integer Range excludes the max, so values are 0 to RandomCarCap - 1: 1 to 8 give one
            // vehicle each, 9 to 12 a coin row, 13 one coin, and the rest leave the slot empty.
            RandomCar = Random.Range(0, RandomCarCap); 

            if (RandomCar == 1) // spawn random cars
            {
                Instantiate(GreenCar, generationPoint.position, GreenCar.transform.rotation);
            }

            if (RandomCar == 2)
            {
                // Every vehicle uses the GreenCar prefab's rotation, so all vehicle prefabs share
                // that orientation.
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

            // Rolls 9 to 12 give a row of six coins spaced 1.5 units, spanning 7.5 units of the
            // lane.
            if (RandomCar > 8 && RandomCar <= 12)//the below sections spawn a row of six coins, or a single coin
            {
                Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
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

            // Applied after every roll, including empty ones, so slots are 20 units apart; after a
            // coin row the point has already moved 7.5 more, giving 27.5.
            generationPoint.transform.Translate(0, 0, 20f);


        }
    }
}
