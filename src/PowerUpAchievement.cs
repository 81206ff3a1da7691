/*
 * Each public method grants one power-up achievement once. It checks its own PlayerPrefs flag, and
 * if that flag is not 1, sets it and calls UnlockAchievement with the matching id. Because the
 * flag is written first, repeat calls do nothing, whatever the unlock call does.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpAchievement : MonoBehaviour
{
    public void DoubleUp()
    {
        if (PlayerPrefs.GetInt("DoubleUpAchievement") != 1){
            PlayerPrefs.SetInt("DoubleUpAchievement", 1);
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_DOUBLE_UP");
        }
    }

    public void SafetyFirstGuys()
    {
        if (PlayerPrefs.GetInt("SafetyFirst") != 1){
            PlayerPrefs.SetInt("SafetyFirst", 1);
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_SAFETY_FIRST");
        }
    }
    public void MoniesTalk()
    {
        if (PlayerPrefs.GetInt("MoniesTalk") != 1){
            PlayerPrefs.SetInt("MoniesTalk", 1);
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_MONIES_TALK");
        }
    }
    public void FillHerUp()
    {
        // The guarding key is FillerUp, not the method name; renaming the key would let the unlock
        // run again.
        if (PlayerPrefs.GetInt("FillerUp")!= 1){
            PlayerPrefs.SetInt("FillerUp", 1);
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_FILLER_UP");
        }
    }
    public void MoreLives()
    {
        if (PlayerPrefs.GetInt("MoreLife")!= 1){
            PlayerPrefs.SetInt("MoreLife", 1);
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_MORE_LIFE");
        }
    }
}
