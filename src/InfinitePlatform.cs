/*
 * Runs the player's forward drive and the end of a game. Each frame Update moves this object along
 * its local z and keeps road pieces coming. Whenever generationPoint is within 220 units, it
 * reuses one of three pooled pieces there. It picks city, desert or arctic pieces by how far along
 * z the object has got. Stop and KeepGoing switch the out-of-fuel state; out of fuel, speed decays
 * to zero and EndTheGame runs once, guarded by the static EndGame flag. EndTheGame picks a result
 * screen, records achievements and leaderboard scores, and ExitObjectScreen and ExitRecordScreen
 * then step between those screens.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfinitePlatform : MonoBehaviour
{
    public static InfinitePlatform Instance { get; private set; }
    public Transform generationPoint;
    /// <summary>
    /// Recomputed every frame in Update as the gap to generationPoint; a value under 220 places one
    /// more road piece that frame.
    /// </summary>
    public float distanceBetween;

    public GameObject Road;
    public GameObject Road2;
    public GameObject Road3;

    public GameObject DesertRoad;
    public GameObject DesertRoad2;
    public GameObject DesertRoad3;

    public GameObject ArcticRoad;
    public GameObject ArcticRoad2;
    public GameObject ArcticRoad3;

    /// <summary>
    /// Units moved along local z per frame, not per second: at the 30 fps target set in Start, 0.75
    /// gives about 22.5 units a second.
    /// </summary>
    public float speed;

    public bool outoffuel;
    public float dif;
    public GameObject MainCam;
    public GameObject GameOverCam;
    public GameObject RecordCam;
    public GameObject RecordBG;
    public GameObject RecordUI;

    public GameObject GameOverScreen;
    public GameObject GamePlayUI;
    public GameObject CollectibleGroup;
    public GameObject CollectibleContText;
    public GameObject GameOverCanvas;
    public AudioSource BGM;
    public GameObject[] buildings;
    public bool PlayGame;
    public GameObject HomeScript;
    /// <summary>
    /// These four statics are shared by every instance; Start clears EndGame, objectCollected and
    /// highscore, but highscorenum keeps its last value.
    /// </summary>
    public static bool EndGame;
    public static bool objectCollected;
    public static bool highscore;
    public static long highscorenum;


    public GameObject FireAchievementScript;
    public GameObject MoneyAchievementScript;
    int NumOfCrashes;

    /// <summary>
    /// PlayGame starts false, so Update does not move the object until PlayGame is set true.
    /// </summary>
    void Start()
    {
        EndGame = false;
        outoffuel = false;
        PlayGame = false;
        highscore = false;
        objectCollected = false;
        speed = .75f;
        Application.targetFrameRate = 30;

    }
    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    void Update()
    {
        // Movement needs x strictly between -3 and 3, a nonzero timeScale (so timeScale 0 freezes
        // it) and PlayGame.
        if (transform.position.x > -3)
        {

            if (transform.position.x < 3 && Time.timeScale > 0 && PlayGame)
            {
                // After a slowdown, speed climbs back by 0.001 a frame: from 0.5 that takes about
                // 250 frames, roughly 8 seconds at 30 fps, to reach 0.75. It does not climb while
                // out of fuel.
                if (speed < .75f && outoffuel != true)
                {
                    speed = speed + .001f;
                }
                this.transform.Translate(0, 0, speed);
            }

        }


        // Each placed piece pushes generationPoint 171 units on, so at most one piece is added per
        // frame until the gap is back above 220.
        distanceBetween = Vector3.Distance(generationPoint.position, transform.position);

        if (distanceBetween < 220)
        {
            // Biome follows this object's z, not generationPoint's: below 2800 uses the city set,
            // 2800 up to 9800 the desert set, and 9800 or more the arctic set.
            if (transform.position.z < 2800)
            {
                PlaceRoad(Road, Road2, Road3);
            }
            else if (transform.position.z < 9800)
            {
                PlaceRoad(DesertRoad, DesertRoad2, DesertRoad3);

            }
            else
            {
                PlaceRoad(ArcticRoad, ArcticRoad2, ArcticRoad3);
            }

        }

        // Out of fuel, speed drops 0.01 a frame; from 0.75 that is about 75 frames, roughly 2.5
        // seconds at 30 fps, before it reaches zero or just below.
        if (outoffuel && speed > 0)
        {
            speed -= .01f;
        }
        else if (speed <= 0 && outoffuel && Time.timeScale > 0 && !EndGame)
        {
            // The last step can leave speed slightly negative, so it is pinned to 0. EndGame being
            // true keeps this branch from firing again, and timeScale 0 holds it back.
            EndTheGame();
            speed = 0;
        }

    }

    /// <summary>
    /// Reuses one of three pooled pieces: the first inactive one in the order rd, rd2, rd3 goes to
    /// generationPoint, and when all three are active rd is moved anyway. generationPoint then
    /// steps 171 units along its own z, which sets the spacing between consecutive pieces.
    /// </summary>
    void PlaceRoad(GameObject rd, GameObject rd2, GameObject rd3)
    {
        if (!rd.activeInHierarchy)
        {
            rd.transform.position = generationPoint.position;
            rd.SetActive(true);
        }
        else if (!rd2.activeInHierarchy)
        {
            rd2.transform.position = generationPoint.position;
            rd2.SetActive(true);
        }
        else if (!rd3.activeInHierarchy)
        {
            rd3.transform.position = generationPoint.position;
            rd3.SetActive(true);
        }
        else
        {
            rd.transform.position = generationPoint.position;
            rd.SetActive(true);
        }
        generationPoint.transform.Translate(0, 0, 171);
    }

    void EndTheGame()
    {
        // Set first so the Update branch that called this cannot call it again on the next frame.
        EndGame = true;
        speed = 0;
        MainCam.SetActive(false);

        // A collected object wins. Otherwise a high score opens the record screen only when
        // FirstTimePlaying was already 1. Because that pref is written further down, the first
        // game a player ever ends cannot open the record screen from here.
        if (objectCollected)
        {
            CollectibleContText.SetActive(true);
            CollectibleGroup.SetActive(true);
            RecordCam.SetActive(true);
        }
        else if (highscore && PlayerPrefs.GetInt("FirstTimePlaying") == 1)
        {
            GameOverCanvas.SetActive(true);
            RecordBG.SetActive(true);
            RecordCam.SetActive(true);
            RecordUI.SetActive(true);

        }
        else
        {
            GameOverCam.SetActive(true);
            GameOverScreen.SetActive(true);
        }
        HomeScript.GetComponent<HomeMenu>().GameOver = true;
        GamePlayUI.SetActive(false);

        // FindGameObjectsWithTag returns only active objects, so this hides every Fire-tagged
        // object still shown and overwrites the buildings array.
        buildings = GameObject.FindGameObjectsWithTag("Fire");
        foreach (GameObject building in buildings)
        {
            building.SetActive(false);
        }

        // SendMessage calls the named method on each script of the target object; the distance
        // check is sent to this same GameObject.
        FireAchievementScript.SendMessage("CheckTotalFires");
        FireAchievementScript.SendMessage("CheckIf1RunFireUnlocked");
        gameObject.SendMessage("CheckDistanceAchievement");
        MoneyAchievementScript.SendMessage("CheckMoniesAchievement");

        NumOfCrashes = PlayerPrefs.GetInt("TotalNumOfCrashes");


        BasicAd.ShowInGameAd();


        // The CrashAchievement pref limits this unlock to once, the first time the stored crash
        // total reaches 1000.
        if (NumOfCrashes >= 1000 && PlayerPrefs.GetInt("CrashAchievement") != 1)
        {
            PlayerPrefs.SetInt("CrashAchievement", 1);
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_CRASHES");

        }
        // PlayerPrefs.GetInt returns 0 for an unset key, so a player with no saved pref gets the
        // first-play unlock once.
        if (PlayerPrefs.GetInt("FirstTimePlaying") != 1)
        {
            PlayerPrefs.SetInt("FirstTimePlaying", 1);
            AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ID_FIRST_PLAY");
        }
        if (highscore == true)
        {
            AchievementsImplented.AddScoreToLeaderboard("LEADERBOARD_ID_HIGHSCORE", highscorenum);
        }
        // The fires total is submitted after every game, whether or not there was a high score.
        AchievementsImplented.AddScoreToLeaderboard("LEADERBOARD_ID_TOTAL_FIRES", PlayerPrefs.GetInt("TotalFires"));


    }
    /// <summary>
    /// Enters the out-of-fuel state and lowers the music to 0.3. Update then decays speed to zero
    /// and ends the game, unless KeepGoing clears outoffuel first.
    /// </summary>
    private void Stop()
    {
        BGM.volume = .3f;
        outoffuel = true;
    }
    /// <summary>
    /// Leaves the out-of-fuel state at full volume; Update then raises speed by 0.001 a frame
    /// toward 0.75 from wherever it had fallen.
    /// </summary>
    private void KeepGoing()
    {
        outoffuel = false;
        BGM.volume = 1f;
    }
    /// <summary>
    /// Swaps the record screen for the plain game-over camera and screen.
    /// </summary>
    public void ExitRecordScreen()
    {
        RecordBG.SetActive(false);
        RecordCam.SetActive(false);
        RecordUI.SetActive(false);
        GameOverCam.SetActive(true);
        GameOverScreen.SetActive(true);
        GameOverCanvas.SetActive(false);

    }
    /// <summary>
    /// Leaves the collectible screen. With a high score it opens the record screen and keeps the
    /// RecordCam that EndTheGame already enabled; otherwise it shows the game-over view.
    /// FirstTimePlaying is not checked here.
    /// </summary>
    public void ExitObjectScreen()
    {
        if (highscore)
        {
            CollectibleContText.SetActive(false);
            CollectibleGroup.SetActive(false);
            RecordBG.SetActive(true);
            GameOverCanvas.SetActive(true);
            RecordUI.SetActive(true);
        }
        else
        {
            CollectibleContText.SetActive(false);
            CollectibleGroup.SetActive(false);
            RecordCam.SetActive(false);
            GameOverCam.SetActive(true);
            GameOverScreen.SetActive(true);
        }


    }


}
