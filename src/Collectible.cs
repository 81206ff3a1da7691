/*
 * Spinning collectible that also drifts 0.7 units along world z each frame while the game is not
 * paused. When LilSquirter touches it, it plays pickUp and unlocks the achievement chosen by
 * HydrantType. It then stores 1 under PrefsName, shows ObjectOnScreen, hides itself and raises the
 * shared InfinitePlatform.objectCollected flag.
 */
using UnityEngine;

public class Collectible : MonoBehaviour
{
    public GameObject ObjectOnScreen;
    public AudioSource pickUp;
    public string PrefsName;
    public string HydrantType;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale > 0){
            transform.Rotate(0, 3, 0);
            transform.Translate(0, 0,0.7f, Space.World);
        }
    }
        
    /// <summary>
    /// Matching is exact and case-sensitive; any HydrantType other than the five listed unlocks
    /// nothing.
    /// </summary>
    private void Unlock()
    {
        if (HydrantType.Equals("Duty")){
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_DUTY_HYDRANT");   
        }
        else if (HydrantType.Equals("Nav"))
        {
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_NAV_HYDRANT");      
        }
        else if (HydrantType.Equals("End"))
        {
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_END_HYDRANT");    
        }
        else if (HydrantType.Equals("Money"))
        {
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_MONEY_HYDRANT");    
        }
        else if (HydrantType.Equals("Sauce"))
        {
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_SAUCE_HYDRANT");      
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "LilSquirter")
        {
            pickUp.Play();
            Unlock();
            PlayerPrefs.SetInt(PrefsName, 1);
            ObjectOnScreen.SetActive(true);
            gameObject.SetActive(false);
            // Still runs after SetActive(false), since deactivation does not end the current call.
            InfinitePlatform.objectCollected = true;
        }
    }
}
