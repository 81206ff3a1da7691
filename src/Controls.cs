/*
 * Drives the player's sideways movement and the hose spray. Keys a and d and device tilt move it
 * only while it is inside x -2.4 to 2.6. At a bound it is pushed back 0.1 units each frame. The
 * particle lifetime follows SprayLength, loaded from the Water preference. The public spray
 * methods aim WaterGun and start the effects; spray stops whenever this object's InfinitePlatform
 * speed drops to 0 or below.
 */
using UnityEngine;

public class Controls : MonoBehaviour
{
    public ParticleSystem HoseSpray;
    public AudioSource HoseSpraySound;
    public GameObject WaterGun;
    public float SprayLength;

    public bool PlayGame;
    // Start is called before the first frame update
    void Start()
    {
        HoseSpray.Stop();
        // GetFloat returns 0 for a missing key, so a missing, zero or negative Water value falls
        // back to 0.21.
        if (PlayerPrefs.GetFloat("Water") > 0)
        {
            SprayLength = PlayerPrefs.GetFloat("Water");
        }
        else
        {
            SprayLength = 0.21f;
        }

    }

    // Update is called once per frame
    void Update()
    {

        // main is a handle onto the particle system, so assigning through it each frame applies
        // any new SprayLength by the next frame.
        var main = HoseSpray.main;
        main.startLifetime = SprayLength;

        // Needs an InfinitePlatform on this same GameObject.
        if (gameObject.GetComponent<InfinitePlatform>().speed <= 0.0f)
        {
            StopSpray();
        }
        //Movement  
        if (PlayGame == true){
            if (transform.position.x > -2.4f)
            {
                if (transform.position.x < 2.6f)
                {
                    if (Time.timeScale > 0)
                    {
                        if (Input.GetKey("a"))//Keyboard controls for test and builds
                        {                          //Left
                            transform.Translate(-0.1f, 0, 0);
                        }

                        if (Input.GetKey("d"))//Keyboard controls for test and builds
                        {                          //Right
                            transform.Translate(0.1f, 0, 0);
                        }
                        // Whichever of tilt x or z is larger drives the move, scaled by 0.75. For
                        // example, x 0.2 and z -0.9 moves 0.15 units right. Equal values add no
                        // tilt move.
                        if (Input.acceleration.x > Input.acceleration.z)
                        {
                            transform.Translate(Input.acceleration.x * 0.75f, 0, 0);
                        }

                        if (Input.acceleration.z > Input.acceleration.x)
                        {
                            transform.Translate(Input.acceleration.z * 0.75f, 0, 0);
                        }
                    }
                }
            }
        }

        
        // These run even when paused or PlayGame is false, so once the object crosses a bound it
        // is nudged back 0.1 units per frame.
        if (transform.position.x <= -2.4f)
        {
            transform.Translate(0.1f, 0, 0);
        }
        if (transform.position.x >= 2.6f)
        {
            transform.Translate(-0.1f, 0, 0);
        }
    }

    public void WaterSprayRight()
    {
        // Sets an absolute yaw of 30 degrees, replacing any earlier aim rather than adding to it.
        WaterGun.transform.rotation = Quaternion.Euler(0, 30, 0);
        HoseSpray.Play();
        HoseSpraySound.Play();
    }

    public void StopSpray()
    {
        HoseSpray.Stop();
        HoseSpraySound.Stop();
    }

    public void WaterSprayLeft()
    {
        WaterGun.transform.rotation = Quaternion.Euler(0, -30, 0);
        HoseSpray.Play();
        HoseSpraySound.Play();
    }
}
