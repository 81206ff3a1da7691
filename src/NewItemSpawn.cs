/*
 * Spawns vehicles, pickups and special hydrants ahead of this object while moving generationPoint
 * forward. Start collects a fixed pool of vehicle objects. Each frame, Update sets the car cap
 * from z. When generationPoint is within dist it starts PlaceItem, or within dist2 during the coin
 * power-up it calls PlaceItem2. Those reuse inactive pooled vehicles, roll for pickups, and
 * advance generationPoint when num is 3. The static flags are shared by every instance and decide
 * which hydrant may appear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NewItemSpawn : MonoBehaviour
{
    public static NewItemSpawn Instance { get; private set; }

	public Transform generationPoint;
	public float distanceBetween;
	/// <summary>
	/// Holds every object tagged Sound. Start keeps only those named Vehicle.
	/// </summary>
	private GameObject[] list;

    public GameObject[] Vehicles;
	public GameObject Coin;
	public GameObject FuelCan;
	public GameObject Star;
    public GameObject DutyHydrant;
    public GameObject NavHydrant;
    public GameObject EndHydrant;
    public GameObject MoneyHydrant;
    public GameObject SauceHydrant;

    /// <summary>
    /// These flags are static, so every instance shares them. Start clears Duty, Nav and Money,
    /// sets End from saved prefs, and only ever sets SauceReady to true.
    /// </summary>
    public static bool DutyFulfilled;
    public static bool NavFulfilled;
    public static bool EndFulfilled;
    public static bool MoneyFulfilled;
    public static bool SauceReady;

    /// <summary>
    /// Star cooldown, counted in placements. It is set to 20 when a star spawns and drops by one on
    /// each PlaceItem call whose car roll was under 21.
    /// </summary>
    public int WaitForStar;
	public int RandomCar;
	public int RandomItem;
	public int RandomStar;
	public float IncreaseVehicles;
	/// <summary>
	/// Exclusive upper bound of the car roll. Rolls of 21 or more place nothing. Update overwrites
	/// the 52 set in Start every frame.
	/// </summary>
	public int RandomCarCap;
    public bool CoinPowerUp;

	public int num;

    /// <summary>
    /// Set to 1 after the first special hydrant and never reset here, so each instance places at
    /// most one hydrant.
    /// </summary>
    private int numHyd;

	public bool yes;

	public float dist;
	public float dist2;

    void Start()
    {

		// Pool of 21 slots, matching the 0 to 20 scan in PlaceItem. Slots fill in the order
		// FindGameObjectsWithTag returns objects named Vehicle.
		Vehicles = new GameObject[21];
		list = GameObject.FindGameObjectsWithTag("Sound");
		int k = 0;
		for(int i = 0; i < list.Length; i++)
		{
			if(list[i].name == "Vehicle")
			{
				Vehicles[k] = list[i];
				k++;
			}
		}
		RandomCarCap = 52;
        CoinPowerUp = false;
		WaitForStar = 0;
        DutyFulfilled = false;
        NavFulfilled = false;
        // The End hydrant is offered only while the saved End value is not 1.
        if (PlayerPrefs.GetInt("End") != 1)
        {
            EndFulfilled = true;
        }
        else
        {
            EndFulfilled = false;
        }
        MoneyFulfilled = false;
        if (PlayerPrefs.GetInt("Duty") == 1 && PlayerPrefs.GetInt("Nav") == 1 && PlayerPrefs.GetInt("End") == 1 && PlayerPrefs.GetInt("Wealth") == 1)
        {
            SauceReady = true;
        }
    }

    private bool doneWithOff;
	public void off()
	{	for (int i = 0; i < Vehicles.Length; i++)
		{
			Vehicles[i].SetActive(false);
		}
        doneWithOff = true;
	}

	void Update ()
	{
        // Runs once, on the first frame z is below 100, and hides every pooled vehicle.
        if (doneWithOff == false)
        {
            if (transform.position.z < 100)
            {
                off();
            }
        }
		// Example: z of 300 gives a cap of 26, so 5 of 26 rolls spawn nothing. z of 1200 gives 22,
		// so 1 in 22 does. A z of exactly 500 or 750 falls through to 22.
		if(transform.position.z < 500)
        {
			RandomCarCap = 26;
		}
        else
        {
            if (transform.position.z > 500)
            {
                if (transform.position.z < 750)
                {
                    RandomCarCap = 25;
                }
                else if (transform.position.z > 750)
                {
                    if (transform.position.z < 1000)
                    {
                        RandomCarCap = 25;
                    }
                    else
                    {
                        RandomCarCap = 22;
                    }
                }
                else
                {
                    RandomCarCap = 22;
                }
            }
            else
            {
                RandomCarCap = 22;
            }
            
        }

		distanceBetween = Vector3.Distance(generationPoint.position, transform.position);
        // Starts a coroutine on every frame this holds. generationPoint moves only after that
        // coroutine's yield.
        if (distanceBetween < dist && transform.position.z > 100)
        {
            if (CoinPowerUp == false)
            {
                StartCoroutine(PlaceItem());
            }
		}

        // During the coin power-up, PlaceItem2 runs instead, with its own range dist2 and a lower
        // z threshold of 10.
        if (distanceBetween < dist2 && transform.position.z > 10)
        {
            if (CoinPowerUp == true)
            {
                PlaceItem2();
            }
        }
        yes = NavFulfilled;

    }

	/// <summary>
	/// Rolls 0 to 9. A roll of 0 or 1 gives a fuel can (20%); any other roll gives a coin. Spacing
	/// is 60, twice PlaceItem's 30.
	/// </summary>
	void PlaceItem2()
	{
		
        // Randomly select from each item array to build block infront of object
        RandomItem = Random.Range(0, 10);

		if(RandomItem < 2)
		{
			Instantiate(FuelCan, generationPoint.position, FuelCan.transform.rotation);
		}
		else if (RandomItem >= 2 && RandomItem < 11)
		{
			Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
		}
		if(num == 3)
		{
		    generationPoint.transform.Translate(0f, 0f, 60);
		}
	}

	IEnumerator PlaceItem()
	{
		RandomCar = Random.Range(0, RandomCarCap);
		RandomStar = Random.Range(0, 500);

		// Defers the rest of the coroutine to a later frame.
		yield return new WaitForSeconds(0);
		if(RandomCar < 21)
		{
			bool done = false;
			// Scans upward from RandomCar for an inactive vehicle. If none is free up to index 20,
			// it picks a new start in 0 to 19 and scans again; once a scan from 0 finds none, every
			// vehicle is out and none is placed.
			while(!done)
			{
				for (int i = RandomCar; i < 21; i++)
				{
					if(!Vehicles[i].activeInHierarchy)
					{
						Vehicles[i].transform.position = generationPoint.position;
						Vehicles[i].SetActive(true);
						done = true;
						break;
					}
					else
					{
					    if(i == 20)
					    {
						    done = RandomCar == 0;
						    RandomCar = Random.Range(0, 20);
					    }
					}
				}
			}

            // Only one branch runs per call, in this priority. Each hydrant needs its flag, num of
            // 3, and z inside its window; for example, Duty needs z between 2000 and 2050.
            if (numHyd == 0 && DutyFulfilled && transform.position.z > 2000 && transform.position.z < 2050 && num == 3)
            {
                // Hydrants, stars and fuel cans go 8 units back along forward from the point,
                // while coins sit on the point itself.
                Instantiate(DutyHydrant, generationPoint.position - (transform.forward* 8), DutyHydrant.transform.rotation);
                numHyd = 1;
            }

            else if (numHyd == 0 && NavFulfilled && transform.position.z > 5000 && transform.position.z < 5100 && num == 3)
            {
                Instantiate(NavHydrant, generationPoint.position - (transform.forward* 8), NavHydrant.transform.rotation);
                numHyd = 1;
            }

            else if (numHyd == 0 && EndFulfilled && transform.position.z > 9000 && transform.position.z < 9100 && num == 3)
            {
                Instantiate(EndHydrant, generationPoint.position - (transform.forward* 8), EndHydrant.transform.rotation);
                numHyd = 1;
            }

            else if (numHyd == 0 && MoneyFulfilled && transform.position.z > 12000 && transform.position.z < 12100 && num == 3)
            {
                Instantiate(MoneyHydrant, generationPoint.position - (transform.forward * 8), MoneyHydrant.transform.rotation);
                numHyd = 1;
            }

            else if (numHyd == 0 && SauceReady && transform.position.z > 18000 && transform.position.z < 18500 && num == 3)
            {
                Instantiate(SauceHydrant, generationPoint.position - (transform.forward* 8), SauceHydrant.transform.rotation);
                numHyd = 1;
            }

            else if (RandomStar == 5 && WaitForStar == 0)
            {
                Instantiate(Star, generationPoint.position - (transform.forward* 8), Star.transform.rotation);
                WaitForStar = 20;
            }
			else if(RandomCar < 2)
			{
				Instantiate(FuelCan, generationPoint.position - (transform.forward* 8), FuelCan.transform.rotation);
			}
			else if (RandomCar >= 2 && RandomCar < 8)
			{
				Instantiate(Coin, generationPoint.position, Coin.transform.rotation);
			}

            if (WaitForStar > 0)
            {
                WaitForStar--;
            }
        }
		// Advances after every call, even when the roll placed nothing.
		if(num == 3)
		{
		    generationPoint.transform.Translate(0f, 0f, 30);
		}
	}
}
