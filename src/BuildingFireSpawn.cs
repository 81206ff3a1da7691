/*
 * Decides, each time a building is enabled, whether it is on fire, then puts that fire out and
 * pays for it once the building draws level with the fire truck. OnEnable reads the saved fire
 * frequency and auto mode through Start. It then rolls for a fire and sizes it from one random
 * value that sets particle lifetime, HP and payout. Update pays once per fire, either when auto
 * mode finds the building just ahead of the truck or when Extinguish messages have drained its HP
 * to zero. Payout and the fire count go to MoniesScript by SendMessage.
 */
using UnityEngine;

public class BuildingFireSpawn : MonoBehaviour {

    public Transform FireTruck;

    public GameObject MoniesScript;

    public GameObject Fire;

    public Animator can;

    public int FireRandom;

    public float SizeRandom;
    public ParticleSystem Wall1;
    public ParticleSystem Wall2;
    public ParticleSystem Wall3;

    ParticleSystem.MainModule main1;
    ParticleSystem.MainModule main2;
    ParticleSystem.MainModule main3;

    public float HP;
    public float originalHP;

    public int MoniesAmount;

    public int FireFrequency;

    public bool Auto;

    public bool Extinguished;

    int CountedFires;

    // Use this for initialization
    void Start () {
		// A saved value of zero or below, including a key that was never set, falls back to 20.
		if (PlayerPrefs.GetInt("Fire") > 0)
        {
            FireFrequency = PlayerPrefs.GetInt("Fire");
        }
        else
        {
            FireFrequency = 20; //base value
        }
        if (PlayerPrefs.GetInt("DutyActive") == 1)
        {
            Auto = true;
        }
        else
        {
            Auto = false;
        }
    }

    void OnEnable () {
        // The first OnEnable runs before Start, so the saved settings are read here as well.
        Start();
        // Taken before HP is re-rolled below, so it holds the HP left from the previous enable or
        // from the inspector.
        originalHP = HP;
        Extinguished = false;
        CountedFires = 0;
        if (PlayerPrefs.GetInt("DutyActive") == 1)
        {
            Auto = true;
        } else
        {
            Auto = false;
        }

        if (transform.position.y == 0)
        {
            if (transform.position.x > -7)
            {
                if (transform.position.x < 7)
                {
                    main1 = Wall1.main;
                    main2 = Wall2.main;
                    main3 = Wall3.main;
                    // Random.Range with ints excludes the upper bound, so with the default 20 the
                    // roll is 0 to 19 and only 1 lights a fire, a 1 in 20 chance; a frequency of 1
                    // always rolls 0 and never lights one.
                    FireRandom = Random.Range(0, FireFrequency);
                    if (FireRandom == 1)
                    {
                        Fire.SetActive(true);
                        gameObject.tag = "Fire";
                        // One roll drives size, toughness and reward: for 0.5 the particles live
                        // 0.5 s, HP is 25 and payout 50; the cast truncates HP before doubling, so
                        // an HP of 22.35 pays 44.
                        SizeRandom = UnityEngine.Random.Range(0.3f, 0.9f);
                        main1.startLifetime = SizeRandom;
                        main2.startLifetime = SizeRandom;
                        main3.startLifetime = SizeRandom;
                        HP = SizeRandom * 50;
                        MoniesAmount = (int)HP * 2;
                    }
                    else
                    {
                        Fire.SetActive(false);
                        HP = 1;
                    }
                }
                else
                {
                    Fire.SetActive(false);
                }
            }
            else
            {
                Fire.SetActive(false);
            }
        }
        else
        {
            Fire.SetActive(false);
        }
        // Ground-level buildings outside the lanes, at x below -7 or above 7, lose their fire
        // object and switch this script off, so Update no longer runs for them.
        if (transform.position.y == 0)
        {
            if (transform.position.x < -7 || transform.position.x > 7)
            {
                Destroy(Fire);
                gameObject.GetComponent<BuildingFireSpawn>().enabled = false;
            }
        }
    }

    // Update is called once per frame
    void Update ()
    {
        // Extinguish can push HP below zero; clamping lets the manual check below compare with
        // exactly zero.
        if (HP <= 0)
        {
            HP = 0;
        }
        bool autoExtinguished = false;
        if (Auto)
        {
            // Auto mode needs no hosing: the burning building only has to be within 2 units ahead
            // of the truck along z.
            if (transform.position.z > FireTruck.position.z)
            {
                if (transform.position.z < FireTruck.position.z + 2)
                {
                    if (FireRandom == 1 && !Extinguished)
                    {
                        can.Play("MoneyMove");
                        Fire.SetActive(false);
                        MoniesScript.SendMessage("FireMonies", MoniesAmount);
                        Extinguished = true;
                        autoExtinguished = true;
                    }
                }
            }
        }
        if (!autoExtinguished) {
            if (HP == 0)
            {
                if (transform.position.z > FireTruck.position.z - 1)
                {
                    if (transform.position.z < FireTruck.position.z + 1)
                    {
                        if (FireRandom == 1 && !Extinguished)
                        {
                            can.Play("MoneyMove");
                            Fire.SetActive(false);
                            MoniesScript.SendMessage("FireMonies", MoniesAmount);
                            Extinguished = true;
                        }
                    }
                }
            }
        }
        // CountedFires keeps the fire counter from going up more than once per enable, while
        // Extinguished stays true.
        if (Extinguished && CountedFires == 0)
        {
            AddNumFires();
            CountedFires = 1;
        }
    }

    void AddNumFires()
    {
        MoniesScript.SendMessage("PlusOneFire");
    }

    /// <summary>
    /// Received by SendMessage from FireExtinguish particle hits, which only target objects tagged
    /// Fire, so only buildings that rolled a fire lose HP.
    /// </summary>
    void Extinguish(float power)
    {
        HP -= power;
    }
}
