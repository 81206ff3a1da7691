using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CoinPowerUp : MonoBehaviour
{
    public GameObject VehicleScript1;
    public GameObject VehicleScript2;
    public GameObject VehicleScript3;
    public GameObject ScoreDataScript;
    public int CoinNum;
    public Text CoinText;
    public bool CoinPowerUpActive;
    public Image PowerUpBarFill;
    public GameObject PowerUpBar;
    public GameObject CoinPic;
    public GameObject DoubleFirePic;
    public AudioSource ActivateSFX;
    public AudioSource DontActivateSFX;

    /// <summary>
    /// Clamps the saved count to 3; negative or missing counts read as 0.
    /// </summary>
    private void OnEnable() //checks into how many DoubleCoin items the user has, up to three.
    {
        if (PlayerPrefs.GetInt("CoinNum") > 3) //for some reason sometimes it will show up having more than three in backpack
        {
            PlayerPrefs.SetInt("CoinNum", 3);
        }

        if (PlayerPrefs.GetInt("CoinNum") > 0)
        {
            CoinNum = PlayerPrefs.GetInt("CoinNum");
        }
        else
        {
            CoinNum = 0;
        }

        PowerUpBarFill.fillAmount = 1;
    }

    private void Update()
    {
        CoinText.text = "" + CoinNum;

        if (CoinPowerUpActive == true && Time.timeScale > 0) //this updates the fill bar so users know how much time they have until the DoubleCoin run out
        {
            // Drains per frame, not per second: 1 / 0.0005 = 2000 frames, about 67 s at 30 fps.
            PowerUpBarFill.fillAmount = PowerUpBarFill.fillAmount - .0005f;
        }

        // Exact compare to 0 works because fillAmount clamps to 0 to 1, so the last step lands on
        // 0.
        if (PowerUpBarFill.fillAmount == 0)
        {
            StopCoin(); //if the time runs out, the StopCoin function will activate and end the coin boost
        }
    }

    /// <summary>
    /// Nothing starts this coroutine; the fill bar is what ends the boost.
    /// </summary>
    IEnumerator CoinTimer() //Doesn't call the function
    {     
        yield return new WaitForSeconds(15f); //waits for 15 seconds and then ends the CoinBoost
        StopCoin();
    }

    public void CoinPower(int num)
    {
        // num == 1 activates without owning one and skips the decrement below.
        if ((CoinNum > 0) || (num == 1)) //if the user has ownes a CoinBoost or it is through an achievement or purchase
        {
            // The saved flag makes the achievement unlock only once across sessions.
            if (PlayerPrefs.GetInt("MoniesTalk") != 1)
            {
                PlayerPrefs.SetInt("MoniesTalk", 1);
                AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_DOUBLE_COIN");
            }

            NewItemSpawn.EndFulfilled = false;
            ActivateSFX.Play();

            // SendMessage reaches components on this same object, so PowerUpAccess must share it
            // or an error is logged.
            gameObject.SendMessage("ClosePowerUps"); //tells PowerUpAccess script to close the menu and disable the access button
            gameObject.SendMessage("TurnOffButton");

            PowerUpBarFill.fillAmount = 1; //puts the fill up for the fill gauge on top.
            // The bar is shared with FirePowerUp, so only one boost's timer shows at a time.
            PowerUpBar.SetActive(true);

            CoinPic.SetActive(true); //activate coin picture
            // Hides the fire icon because the shared bar now tracks the coin boost.
            DoubleFirePic.SetActive(false);

            CoinPowerUpActive = true; //make sure this script knows the coin power up is active


            if(num != 1) //only subtracts the coin if the user hasn't gotten it through achievements or bought it
            {
                CoinNum = CoinNum - 1;
            }

            PlayerPrefs.SetInt("CoinNum", CoinNum);

            VehicleScript1.GetComponent<NewItemSpawn>().CoinPowerUp = true; //these three scripts are so the vehicles know what to spawn (whether coins or orange coins)
            VehicleScript2.GetComponent<NewItemSpawn>().CoinPowerUp = true;
            VehicleScript3.GetComponent<NewItemSpawn>().CoinPowerUp = true;
            ScoreDataScript.GetComponent<ScoreData>().DoubleCoinMonies = true; //this tells the dataScript that colllecting coins should allow the user to gain double coins

        }
        else
        {
            DontActivateSFX.Play(); //plays that wont work sound
        }

    }

    private void StopCoin()
    {
        gameObject.SendMessage("CoolDownTimer"); //this calls PowerUpAccess to put on cool down and back in the backpack once CoolDownTimer runs out
        gameObject.SendMessage("TurnOnButton");

        PowerUpBar.SetActive(false);
        // Resetting to 1 here stops Update from calling StopCoin again every frame.
        PowerUpBarFill.fillAmount = 1; //reset bar so when user uses again, the bar is full
        CoinPic.SetActive(false);


        CoinPowerUpActive = false; //tells this script the power up has ended

        VehicleScript1.GetComponent<NewItemSpawn>().CoinPowerUp = false; //tells vehicle scripts the power up has ended and they should not be spawning coins or orange coins
        VehicleScript2.GetComponent<NewItemSpawn>().CoinPowerUp = false;
        VehicleScript3.GetComponent<NewItemSpawn>().CoinPowerUp = false;
        ScoreDataScript.GetComponent<ScoreData>().DoubleCoinMonies = false; //tells script people shouldn't be getting double money

    }

    /// <summary>
    /// Not capped here; counts above 3 are clamped on the next OnEnable.
    /// </summary>
    public void BuyCoinPower()
    {
        CoinNum = CoinNum + 1;
        PlayerPrefs.SetInt("CoinNum", CoinNum);
    }

}
