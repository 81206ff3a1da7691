using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FirePowerUp : MonoBehaviour
{
    public GameObject ScoreMoniesScript;
    public int DoubleFireNum;
    public Text DoubleFireText;
    public bool FirePowerUpActive;
    public Image PowerUpBarFill;
    public GameObject PowerUpBar;
    public GameObject DoubleFirePic;
    public AudioSource ActivateSFX;
    public AudioSource DontActivateSFX;

    /// <summary>
    /// Clamps the saved count to 3; negative or missing counts read as 0.
    /// </summary>
    private void OnEnable() //checks into how many DoubleFlame items the user has, up to three.
    {
        if (PlayerPrefs.GetInt("DoubleFireNum") > 3) //for some reason sometimes it will show up having more than three in backpack
        {
            PlayerPrefs.SetInt("DoubleFireNum", 3);
        }

        if (PlayerPrefs.GetInt("DoubleFireNum") > 0)
        {
            DoubleFireNum = PlayerPrefs.GetInt("DoubleFireNum");
        }
        else
        {
            DoubleFireNum = 0;
        }

        PowerUpBarFill.fillAmount = 1;
    }

    private void Update()
    {
        DoubleFireText.text = "" + DoubleFireNum;
        if (FirePowerUpActive == true && Time.timeScale > 0) //this updates the fill bar so users know how much time they have until the DoubleFlame run out
        {
            // 0.0005 per frame gives 2000 frames, about 67 s at 30 fps.
            PowerUpBarFill.fillAmount = PowerUpBarFill.fillAmount - .0005f;
        }

        // fillAmount clamps at 0, so the exact compare is reached.
        if (PowerUpBarFill.fillAmount == 0)
        {
            StopDoubleFire(); //if the time runs out, the StopDoubleFire function will activate and end the Flame boost
        }
    }

    /// <summary>
    /// Nothing starts this coroutine; the fill bar ends the boost.
    /// </summary>
    IEnumerator DoubleFireTimer() //Doesn't call the function
    {     
        yield return new WaitForSeconds(15f); //waits for 15 seconds and then ends the FlameBoost
        StopDoubleFire();
    }

    public void DoubleFireMonies(int num)
    {
        // num == 1 activates without owning one and skips the decrement below.
        if ((DoubleFireNum > 0) || (num == 1)) //if the user has ownes a FlameBoost or it is through an achievement or purchase
        {
            // The saved flag makes the achievement unlock only once across sessions.
            if (PlayerPrefs.GetInt("DoubleUpAchievement") != 1)
            {
                PlayerPrefs.SetInt("DoubleUpAchievement", 1);
                AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_DOUBLE_FIRE");
            }

            NewItemSpawn.EndFulfilled = false;
            ActivateSFX.Play();

            gameObject.SendMessage("ClosePowerUps"); //tells PowerUpAccess script to close the menu and disable the access button
            gameObject.SendMessage("TurnOffButton");

            PowerUpBarFill.fillAmount = 1; //puts the fill up for the fill gauge on top.
            PowerUpBar.SetActive(true);

            DoubleFirePic.SetActive(true); //activate Flame picture

            FirePowerUpActive = true; //make sure this script knows the Flame power up is active


            if(num != 1) //only subtracts the Flame if the user hasn't gotten it through achievements or bought it
            {
                DoubleFireNum = DoubleFireNum - 1;
            }

            PlayerPrefs.SetInt("DoubleFireNum", DoubleFireNum);

            ScoreMoniesScript.GetComponent<ScoreData>().DoubleFireMonies = true; //this tells the ScoreDataScript that collecting Flames should allow the user to gain double monies from vehicles


        }   
        else
        {
            DontActivateSFX.Play(); //don't activate sound
        }

    }

    private void StopDoubleFire()
    {
        gameObject.SendMessage("CoolDownTimer"); //this calls PowerUpAccess to put on cool down and back in the backpack once CoolDownTimer runs out
        gameObject.SendMessage("TurnOnButton");

        PowerUpBar.SetActive(false);
        // Resetting to 1 prevents repeated StopDoubleFire calls from Update.
        PowerUpBarFill.fillAmount = 1; //reset bar so when user uses again, the bar is full
        DoubleFirePic.SetActive(false);


        FirePowerUpActive = false; //tells this script the power up has ended

        ScoreMoniesScript.GetComponent<ScoreData>().DoubleFireMonies = false; //tells script people shouldn't be getting double money

    }

    /// <summary>
    /// Not capped here; OnEnable clamps to 3 later.
    /// </summary>
    public void BuyDoubleFire()
    {
        DoubleFireNum = DoubleFireNum + 1;
        PlayerPrefs.SetInt("DoubleFireNum", DoubleFireNum);
    }

}
