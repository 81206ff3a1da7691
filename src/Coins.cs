/*
 * Spinning coin pickup: Start sets its value to 25 if the WealthActive preference is 1, else 5.
 * When the object named LilSquirter enters its trigger, it sends that value to AddMonies on
 * MoniesScript and deactivates itself.
 */
using UnityEngine;

public class Coins : MonoBehaviour
{
    public AudioSource CoinPickUp;
    public GameObject MoniesScript;
    public bool play;
    public bool Wealth;
    int value;
    

    void Start()
    {
        if (PlayerPrefs.GetInt("WealthActive") == 1){
            Wealth = true;
        }
        else
        {
            Wealth = false;
        }
        if (Wealth == true){ 
            value = 25;
        }else{
            value = 5;
        }
    }

    void Update()
    {
        if (Time.timeScale > 0){
            transform.Rotate(0, 3, 0);
            transform.Translate(0, 0, 0, Space.World);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "LilSquirter"){
            // The sound plays only when play is ticked; the coin is credited either way.
            if (play == true)
            {
                CoinPickUp.Play();
            }
            MoniesScript.SendMessage("AddMonies", value);
            gameObject.SetActive(false);
        }
    }
}
