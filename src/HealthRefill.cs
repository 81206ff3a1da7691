using UnityEngine;
using UnityEngine.UI;

public class HealthRefill : MonoBehaviour
{
    public Text RefillText;
    public int RefillNum;
    public GameObject HealthScript;
    public AudioSource ActivateSFX;
    public AudioSource DontActivateSFX;

    /// <summary>
    /// Clamps the saved count to 3; negative or missing counts read as 0.
    /// </summary>
    private void Start()
    {
        if (PlayerPrefs.GetInt("RefillHealthNum") > 3)
        {
            PlayerPrefs.SetInt("RefillHealthNum", 3);
        }

        if (PlayerPrefs.GetInt("RefillHealthNum") > 0)
        {
            RefillNum = PlayerPrefs.GetInt("RefillHealthNum");
        }
        else
        {
            RefillNum = 0;
        }


    }

    private void Update()
    {
        RefillText.text = "" + RefillNum;

    }

    public void Refill() //refils the health
    {
        if (RefillNum > 0)
        {
            // The saved flag makes the achievement unlock only once.
            if (PlayerPrefs.GetInt("MoreLife") != 1)
            {
                PlayerPrefs.SetInt("MoreLife", 1);
                AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_HEALTH_REFILL");
            }

            NewItemSpawn.EndFulfilled = false;
            ActivateSFX.Play();

            RefillNum = RefillNum - 1; //subtract how many times you can use, update playerprefs for future play retention
            // Saved at once so a used refill stays spent if the game quits.
            PlayerPrefs.SetInt("RefillHealthNum", RefillNum);

            HealthScript.SendMessage("RefillHealth"); //tells health script to refill your on screen health

            //these functions tell PowerUpAccess script to start cool down period
            gameObject.SendMessage("CoolDownTimer");
            gameObject.SendMessage("ClosePowerUps");
        }
        else
        {
            DontActivateSFX.Play();
        }

    }
    /// <summary>
    /// Refills health without using a stored refill, starting a cooldown or changing achievements.
    /// </summary>
    public void ShieldRefill()
    {
        HealthScript.SendMessage("RefillHealth");
    }

    /// <summary>
    /// Private, so it is reachable only through SendMessage or from inside this class.
    /// </summary>
    private void BuyHealthRefill() //adds to their inventory
    {
        RefillNum = RefillNum + 1;
        PlayerPrefs.SetInt("RefillHealthNum", RefillNum);
    }

}
