using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts this run's distance, monies and fires, pays monies into the "TotalMonies" wallet, and
/// checks the record, the run achievements and the Duty and Wealth hydrant conditions.
/// </summary>
public class ScoreData : MonoBehaviour
{
    public bool DoubleFireMonies;
    public bool DoubleCoinMonies;
    public Text DistanceText;
    public Text MoniesText;
    public Text FiresText;
    float Distance;
    int Monies;
    int Fires;

    void Update()
    {
        Distance = transform.position.z;
        // Set before the run ends, because EndTheGame reads them before CheckDistanceAchievement.
        if (Distance > PlayerPrefs.GetFloat("BestDistance"))
        {
            InfinitePlatform.highscore = true;
            InfinitePlatform.highscorenum = (long)Distance;
        }
        if (Fires >= 10 && PlayerPrefs.GetInt("Duty") != 1)
        {
            NewItemSpawn.DutyFulfilled = true;
        }
        if (Monies >= 5000 && PlayerPrefs.GetInt("Wealth") != 1)
        {
            NewItemSpawn.MoneyFulfilled = true;
        }
        DistanceText.text = "" + (int)Distance;
        MoniesText.text = "" + Monies;
        FiresText.text = "" + Fires;
    }

    void AddMonies(int value)
    {
        Pay(value, DoubleCoinMonies);
    }

    void FireMonies(int value)
    {
        Pay(value, DoubleFireMonies);
    }

    void Pay(int value, bool doubled)
    {
        if (doubled)
        {
            value = value * 2;
        }
        Monies = Monies + value;
        PlayerPrefs.SetInt("TotalMonies", PlayerPrefs.GetInt("TotalMonies") + value);
    }

    void PlusOneFire()
    {
        Fires = Fires + 1;
        PlayerPrefs.SetInt("TotalFires", PlayerPrefs.GetInt("TotalFires") + 1);
    }

    /// <summary>
    /// Each PlayerPrefs flag keeps its achievement to a single unlock.
    /// </summary>
    void CheckDistanceAchievement()
    {
        if (Distance > PlayerPrefs.GetFloat("BestDistance"))
        {
            PlayerPrefs.SetFloat("BestDistance", Distance);
        }
        Unlock(Distance >= 1000, "BabySteps", "ACHIEVEMENT_ID_BABY_STEPS");
        Unlock(Distance >= 5000, "HalfwayThere", "ACHIEVEMENT_ID_HALFWAY_THERE");
        Unlock(Distance >= 10000, "ProfessionalDistanceGoer", "ACHIEVEMENT_ID_PROFESSIONAL_DISTANCE_GOER");
    }

    void CheckIf1RunFireUnlocked()
    {
        Unlock(Fires >= 50, "NumeroCincuenta", "ACHIEVEMENT_ID_NUMERO_CINCUENTA");
    }

    void CheckMoniesAchievement()
    {
        Unlock(PlayerPrefs.GetInt("TotalMonies") >= 1000000, "Millionaire", "ACHIEVEMENT_ID_MILLIONAIRE");
    }

    void Unlock(bool reached, string flag, string id)
    {
        if (reached && PlayerPrefs.GetInt(flag) != 1)
        {
            PlayerPrefs.SetInt(flag, 1);
            AchievementsImplented.UnlockAchievement(id);
        }
    }
}
