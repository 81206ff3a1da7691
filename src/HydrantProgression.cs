/*
 * Shows the hydrant powers the player has unlocked and lets the player switch one of them on, or
 * all of them through Sauce, storing the choice as PlayerPrefs keys ending in Active. Start
 * reveals the unlocked icons and builds two arrays whose indexes pair each Active key with its
 * ring. Each single-power button clears the others before setting its own key. Update reads the
 * keys every frame to show rings and effect text, so a change appears on the next frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class HydrantProgression : MonoBehaviour {
    public static HydrantProgression Instance { get; private set; }

    public GameObject Duty;
    public GameObject End;
    public GameObject Nav;
    public GameObject Wealth;
    public GameObject Final;

    public GameObject DutyRing;
    public GameObject EndRing;
    public GameObject NavRing;
    public GameObject WealthRing;
    public GameObject SauceRing;

    public GameObject Questions;

    GameObject yes;

    string[] prefs;
    GameObject[] rings;
    public Text PowerEffects;
    

    // Use this for initialization
    void Start ()
    {
        // Unlock keys are separate from the Active keys; an icon is shown only once its unlock key
        // is 1.
        if (PlayerPrefs.GetInt("Duty") == 1)
        {
            Duty.SetActive(true);
        }
        if (PlayerPrefs.GetInt("End") == 1)
        {
            End.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Nav") == 1)
        {
            Nav.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Wealth") == 1)
        {
            Wealth.SetActive(true);
        }
        // Unlocking Sauce also hides the Questions object.
        if (PlayerPrefs.GetInt("Sauce") == 1)
        {
            Final.SetActive(true);
            Questions.SetActive(false);
        }

        // Both arrays use the same order, index 0 Duty, 1 End, 2 Nav, 3 Wealth, 4 Sauce, and
        // deActivate relies on it.
        prefs = new string[] { "DutyActive", "EndActive", "NavActive", "WealthActive", "SauceActive" };
        rings = new GameObject[] { DutyRing, EndRing, NavRing, WealthRing, SauceRing };
	}
	
	// Update is called once per frame
	void Update () {
        // Checked in priority order, so only the first key set to 1 picks the text; Sauce wins
        // over the others, which SauceButton also sets to 1. Rings are only turned on here, and
        // turning them off is left to the buttons.
        if (PlayerPrefs.GetInt("SauceActive") == 1)
        {
            Activate();
            PowerEffects.text = "Dont get lost in the sauce.";
        }
        else if (PlayerPrefs.GetInt("DutyActive") == 1)
        {
            PowerEffects.text = "Fires tremble before you.";
            DutyRing.SetActive(true);
            
           
        }
        else if (PlayerPrefs.GetInt("EndActive") == 1)
        {
            PowerEffects.text = "Your powers know no limits.";
            EndRing.SetActive(true);
         
        }
        else if (PlayerPrefs.GetInt("NavActive") == 1)
        {
            PowerEffects.text = "All wounds heal with time.";
            NavRing.SetActive(true);
           
        }
        else if (PlayerPrefs.GetInt("WealthActive") == 1)
        {
            PowerEffects.text = "Monies are of much higher value";
            WealthRing.SetActive(true);
            
        }
        

    }

    void Activate() {
        // Five matches the length of rings, which is built in Start, so this needs Start to have
        // run first.
        for (int i = 0; i < 5; i++)
        {
            rings[i].SetActive(true);
        }
    }

    /// <summary>
    /// Clears every pref other than keepPref and hides every ring whose name is not keepRing.
    /// Passing names that match nothing clears them all.
    /// </summary>
    void deActivate(string keepPref, string keepRing)
    {
        for (int i = 0; i < 5; i++)
        {
            if(prefs[i] != keepPref)
            {
                PlayerPrefs.SetInt(prefs[i], 0);
            }
            // Rings are matched by GameObject name, so each ring object must carry the exact name
            // its button passes.
            if (rings[i].name != keepRing)
            {
                rings[i].SetActive(false);
            }
            
        }
    }

    public void DutyButton()
    {
        // While Sauce is active, each single-power button does nothing; Sauce has to be switched
        // off first.
        if (PlayerPrefs.GetInt("SauceActive") != 1)
        {
            if (PlayerPrefs.GetInt("DutyActive") != 1)
            {
                // Clears the other four keys and hides their rings, then turns Duty on; pressing
                // it again while active turns only Duty off.
                deActivate("DutyActive", "DutyRing");
                PlayerPrefs.SetInt("DutyActive", 1);
                

            }
            else
            {
                DutyRing.SetActive(false);
                PlayerPrefs.SetInt("DutyActive", 0);
                PowerEffects.text = "No power is in effect.";
            }
        }
    }

    public void EndButton()
    {
        if (PlayerPrefs.GetInt("SauceActive") != 1)
        {
            if (PlayerPrefs.GetInt("EndActive") != 1)
            {
                deActivate("EndActive", "EndRing");
                PlayerPrefs.SetInt("EndActive", 1);
                

            }
            else
            {
                EndRing.SetActive(false);
                PlayerPrefs.SetInt("EndActive", 0);
                PowerEffects.text = "No power is in effect.";
            }
        }
    }
        


    public void NavButton()
    {
        if (PlayerPrefs.GetInt("SauceActive") != 1)
        {
            if (PlayerPrefs.GetInt("NavActive") != 1)
            {
                deActivate("NavActive", "NavRing");
                PlayerPrefs.SetInt("NavActive", 1);
                

            }
            else
            {
                NavRing.SetActive(false);
                PlayerPrefs.SetInt("NavActive", 0);
                PowerEffects.text = "No power is in effect.";
            }
        }
    }

    public void WealthButton()
    {
        if (PlayerPrefs.GetInt("SauceActive") != 1)
        {
            if (PlayerPrefs.GetInt("WealthActive") != 1)
            {
                deActivate("WealthActive", "WealthRing");
                PlayerPrefs.SetInt("WealthActive", 1); 
               
            }
            else
            {
                WealthRing.SetActive(false);
                PlayerPrefs.SetInt("WealthActive", 0);
                PowerEffects.text = "No power is in effect.";
            }
        }
    }
    public void SauceButton()
    {
        
        if (PlayerPrefs.GetInt("SauceActive") != 1)
        {
            // All five keys are set, so BuildingFireSpawn, which reads DutyActive, also switches
            // to auto mode.
            PlayerPrefs.SetInt("SauceActive", 1);
            PlayerPrefs.SetInt("WealthActive", 1);
            PlayerPrefs.SetInt("DutyActive", 1);
            PlayerPrefs.SetInt("NavActive", 1);
            PlayerPrefs.SetInt("EndActive", 1);

           
        }
        else
        {
            
            // A single space matches no key or ring name, so every key, SauceActive included, is
            // cleared and every ring hidden.
            deActivate(" ", " ");
            PlayerPrefs.SetInt("SauceActive", 0);
            PowerEffects.text = "No power is in effect.";
        }
    }
}
