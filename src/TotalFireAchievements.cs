/*
 * Copies the saved TotalFires count into a field every frame. CheckTotalFires unlocks each tier
 * from 50 to 50000 fires whose threshold is reached and whose own flag is not yet 1, then marks
 * that flag.
 */
using UnityEngine;


public class TotalFireAchievements : MonoBehaviour
{
    /// <summary>
    /// Any value entered in the Inspector is overwritten by the next Update.
    /// </summary>
    public int TotalFires;
    
    void Update()
    {
        // A missing key reads as 0, so no tier qualifies.
        TotalFires = PlayerPrefs.GetInt("TotalFires");
    }
    /// <summary>
    /// The checks are separate ifs, not else-if, so one call can grant several tiers. For example,
    /// 600 fires with no flags set unlocks the 50, 150 and 500 tiers and skips 1000 and above.
    /// </summary>
    private void CheckTotalFires()
    {
        if (TotalFires >= 50 && PlayerPrefs.GetInt("Amateur") != 1){
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_AMATEUR");
            // The flag is set after the unlock call, so each tier fires at most once across
            // sessions.
            PlayerPrefs.SetInt("Amateur", 1);
        }
        if (TotalFires >= 150 && PlayerPrefs.GetInt("GettingSomewhere") != 1){
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_GETTING_SOMEWHERE");
            PlayerPrefs.SetInt("GettingSomewhere", 1);
        }
        if (TotalFires >= 500 && PlayerPrefs.GetInt("100*5") != 1){
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_FIVE_HUNDRED");
            PlayerPrefs.SetInt("100*5", 1);
        }
        if (TotalFires >= 1000 && PlayerPrefs.GetInt("Yes") != 1){
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_THOUSAND");
            PlayerPrefs.SetInt("Yes", 1);
        }
        if (TotalFires >= 5000 && PlayerPrefs.GetInt("SubstantialAmount") != 1){
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_SUBSTANTIAL_AMOUNT");
            PlayerPrefs.SetInt("SubstantialAmount", 1);
        }
        if (TotalFires >= 15000 && PlayerPrefs.GetInt("RealFirefighter") != 1){
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_REAL_FIREFIGHTER");
            PlayerPrefs.SetInt("RealFirefighter", 1);
        }
        if (TotalFires >= 50000 && PlayerPrefs.GetInt("Veteran") != 1)
        {
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_VETERAN");
            PlayerPrefs.SetInt("Veteran", 1);
        }
    }
}
