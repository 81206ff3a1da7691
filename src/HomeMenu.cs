/*
 * Drives the home screen: it shows the story on first play and starts a run by raising the
 * PlayGame flags on the truck, fuel and traffic scripts. It also swaps the menu panels and
 * background tracks. The static StartingGame.PlayGame flag keeps its value across scene loads and
 * tells HomeButton whether a run is in progress.
 */
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine;
using UnityEngine.UI;

public class HomeMenu : MonoBehaviour
{
    /*GamePlay*/
    public GameObject FireTruck;
    public GameObject FuelScript;

    /*Menus*/
    public GameObject UpgradeScreen;
    public GameObject Camera;
    public GameObject HomeScreen;
    public GameObject GamePlayUI;
    public GameObject HydrantMenu;
    Animator CameraAnim;
    public bool StartIt;

    /*Story*/
    public GameObject Story;

    public GameObject VehicleGen1;

    public GameObject EndOfStoryText;
    public GameObject StoryText;


    public AudioSource FireTruckHonk;

    public bool GameOver;

    public GameObject PowerUpsScreen;

    
    public GameObject GameOverScreen;

    public GameObject GameOverCam;

    public GameObject InfoPopUp;

    public AudioSource BGM;
    public AudioSource BGM2;
    public AudioSource BGM3;

    void Awake()
    {
        // Any value other than 1, including a key never saved, counts as a first play.
        if (PlayerPrefs.GetInt("FirstTimePlaying") != 1)
        {
            Story.SetActive(true);
            BGM.Stop();
            // A saved Music of 1 means music is muted, the way HomeMutes stores it.
            if (PlayerPrefs.GetInt("Music") != 1)
            {
                BGM2.Play();
            }
        }
        if (PlayerPrefs.GetInt("Sauce") == 1)
        {
            StoryText.SetActive(false);
            EndOfStoryText.SetActive(true);
        }
        CameraAnim = Camera.GetComponent<Animator>();
        // Mirrors the static flag, which keeps its value across scene loads.
        StartIt = StartingGame.PlayGame;
        GameOver = false;
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    /// <summary>
    /// Each gameplay script waits on its own PlayGame or StartGame flag, so all of them are set
    /// here together with the static one; enabling the camera Animator lets its animation run.
    /// </summary>
    public void StartGame()
    {
        StartIt = true;
        FireTruck.GetComponent<InfinitePlatform>().PlayGame = true;
        FireTruck.GetComponent<Controls>().PlayGame = true;
        FuelScript.GetComponent<Fuel>().PlayGame = true;
        StartingGame.PlayGame = true;
        VehicleGen1.GetComponent<InitialMove>().StartGame = true;
        HomeScreen.SetActive(false);
        GamePlayUI.SetActive(true);
        CameraAnim.enabled = true;
    }

    public void Honk()
    {
        FireTruckHonk.Play();
    }

    

    public void OpenPowerUps()
    {
        PowerUpsScreen.SetActive(true);
        HomeScreen.SetActive(false);
        GameOverScreen.SetActive(false);

    }

    public void OpenUpgrades()
    {
        PowerUpsScreen.SetActive(false);
        UpgradeScreen.SetActive(true);
        HomeScreen.SetActive(false);
    }

    public void OpenInfo()
    {
        InfoPopUp.SetActive(true);
    }

    public void CloseInfo()
    {
        InfoPopUp.SetActive(false);
    }

    public void OpenHydrants()
    {
        HydrantMenu.SetActive(true);
        HomeScreen.SetActive(false);
        BGM.Pause();
        // With music muted, the hydrant track is paused rather than started.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            BGM3.Pause();
        }
        else {
            BGM3.Play();
        }
    }

    public void ExitStory()
    {
        Story.SetActive(false);
        BGM.UnPause();
    }

    public void ReplayStory()
    {
        Story.SetActive(true);
        if(PlayerPrefs.GetInt("Music")==1)
        {
            BGM2.Pause();
        } else
        {
            BGM2.Play();
        }
        BGM.Pause();
    }

    public void HomeButton()
    {
        BGM.UnPause();
        // During a run, going home reloads scene 0 and clears the static flag first, so Awake in
        // the reloaded scene copies false into StartIt; on the menus it only hides every panel and
        // the hydrant track.
        if (StartingGame.PlayGame)
        {
            StartingGame.PlayGame = false;
            SceneManager.LoadScene(0);
        }
        else
        {
            PowerUpsScreen.SetActive(false);
            UpgradeScreen.SetActive(false);
            GameOverScreen.SetActive(false);
            GameOverCam.SetActive(false);
            HydrantMenu.SetActive(false);
            BGM3.Pause();
            HomeScreen.SetActive(true);
        }
    }
  
}
