using UnityEngine;
using UnityEngine.UI;

public class FuelRefill : MonoBehaviour
{
    public Text RefillText;
    public int RefillNum;    
    public GameObject FuelScript;
    public AudioSource ActivateSFX;
    public AudioSource DontActivateSFX;

    /// <summary>
    /// Clamps the saved count to 3; negative or missing counts read as 0.
    /// </summary>
    private void Start()
    {
        if (PlayerPrefs.GetInt("RefillNum") > 3) //avoids user getting more than three
        {
            PlayerPrefs.SetInt("RefillNum", 3);
        }

        if (PlayerPrefs.GetInt("RefillNum") > 0) //checks how many Refills the user has
        {
            RefillNum = PlayerPrefs.GetInt("RefillNum");
        }
        else
        {
            RefillNum = 0;
        }
    }

    private void Update()
    {
        RefillText.text = "" + RefillNum; //displays how many refills user has
        
    }

    public void Refill()
    {
        if (RefillNum > 0)
        {
            // The saved flag makes the achievement unlock only once.
            if (PlayerPrefs.GetInt("FillerUp") != 1)
            {
                PlayerPrefs.SetInt("FillerUp", 1);
                AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_FUEL_REFILL");
            }

            NewItemSpawn.EndFulfilled = false;
            ActivateSFX.Play();

            RefillNum = RefillNum - 1; //subtracts from the number of refills
            // Saved at once so a used refill stays spent if the game quits.
            PlayerPrefs.SetInt("RefillNum", RefillNum); //stores how many the user has left into playerprefs for further play retention

            // FuelScript must have a RefillFuel method or Unity logs an error.
            FuelScript.SendMessage("RefillFuel"); //tells Fuel script to refill the tank

            //these send information to PowerUpAccess script, so the refill window closes and the access button disables
            gameObject.SendMessage("ClosePowerUps"); 
            // Starts the cooldown without TurnOffButton, so the access button stays shown but
            // disabled.
            gameObject.SendMessage("CoolDownTimer");
        }
        else
        {
            DontActivateSFX.Play(); //plays that won't activate sound
        }

    }

    /// <summary>
    /// Not capped here; Start clamps to 3 on the next load.
    /// </summary>
    public void BuyFuelRefill()
    {
        RefillNum = RefillNum + 1;
        PlayerPrefs.SetInt("RefillNum", RefillNum);
    }


}
