/*
 * Spins the can and slides it 0.199 units along world z on each unpaused frame; when the object
 * named LilSquirter touches it, it plays the pickup sound, sends AddFuel to FuelScript and
 * destroys itself.
 */
using UnityEngine;

public class FuelCans : MonoBehaviour {

    public GameObject FuelScript;
    public AudioSource FuelPickUp;

    void Start()
    {
        
    }

    void Update()
    {
        if (Time.timeScale > 0) {
            transform.Rotate(0, 3, 0);
            transform.Translate(0, 0, 0.1990f, Space.World);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "LilSquirter")
        {
            FuelPickUp.Play();
            FuelScript.SendMessage("AddFuel");
            Destroy(this.gameObject);
        }
    }
}
