using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// this script is used to control sounds, music, and pausing button
/// </summary>
public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// Drives Time.timeScale every frame in Update, so timeScale set elsewhere is overwritten on
    /// the next frame.
    /// </summary>
    bool paused;
    public GameObject Menu;
    AudioSource[] sounds;
    public AudioSource BGM;
    public GameObject ContinueText;
    public GameObject UpgradeScreen;
    public GameObject MusicIcon;
    public GameObject MuteMusic;
    public GameObject SoundOnIcon;
    public GameObject SoundOffIcon;
    public GameObject SoundButton;
    public GameObject MuteSound;
    public bool MusicMuted;
    public bool SoundsMuted;
    public GameObject StartGameScript;
    public Text time;

    /// <summary>
    /// Gets the start game object, checks to see if the music or sounds are muted and sets the icons and sounds to match
    /// </summary>
    void Start()
    {
        // Looked up by name; a missing object leaves this null without an error here.
        StartGameScript = GameObject.Find("HomeBool"); //class that tells if the game is over
        
        //This section will check to see if music was previously muted
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            MusicMuted = true;
            MusicIcon.SetActive(false);
            MuteMusic.SetActive(true);
            BGM.Stop();
        }
        else
        {
            MusicMuted = false;
        }
        //This section adds all sounds to a sounds array
        sounds = GameObject.FindGameObjectsWithTag("Sound").Select(x => x.GetComponent<AudioSource>()).ToArray();

        //This section checks to see if sounds were muted previously
        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            SoundsMuted = true;
            SoundOnIcon.SetActive(false);
            SoundOffIcon.SetActive(true);
            SoundButton.SetActive(false);
            MuteSound.SetActive(true);
            foreach (AudioSource s in sounds)
            {
                s.enabled = false; //this mutes sounds
            }

        }
        else
        {
            SoundsMuted = false;
            SoundOnIcon.SetActive(true);
            SoundOffIcon.SetActive(false);
            SoundButton.SetActive(true);
            MuteSound.SetActive(false);
            foreach (AudioSource s in sounds)
            {
                s.enabled = true;
            }
        }

    }
    /// <summary>
    /// Constantly verifies if game is paused, sets the screen sleep setting, and keeps sounds off if muted.
    /// </summary>
    void Update()
    {
        // Searched again every frame so sources spawned later are also muted or enabled.
        sounds = GameObject.FindGameObjectsWithTag("Sound").Select(x => x.GetComponent<AudioSource>()).ToArray(); //checks if any new sounds are in the game level

        if (paused == true)
        {
            Time.timeScale = 0; //freezes the game if paused
        }
        else
        {
            Time.timeScale = 1; //runs the game
        }


        // The screen never sleeps on the home screen and uses the system setting during play,
        // paused or not.
        if(StartingGame.PlayGame == false)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep; //little awkward, but makes sure phone doesn't sleep in home screen
        }
        else if(StartingGame.PlayGame == true && paused == false)
        {
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }
        else if(StartingGame.PlayGame == true && paused == true)
        {
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }
        //this section disables all sounds if sounds are muted, otherwise enables them
        if(SoundsMuted == true)
        {
            foreach(AudioSource s in sounds)
            {
                s.enabled = false;
            }
        }
        else
        {
            foreach(AudioSource s in sounds)
            {
                s.enabled = true;
            }
        }

    }

    /// <summary>
    /// is automatically checked and corrected in void Start(), but is here in case it isn't called in time and has to be updated in game
    /// </summary>
    public void CheckMutes()
    {
        //this checks if sounds were previously muted. Only shows sounds off symbol if sounds were muted previously.
        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            SoundOnIcon.SetActive(false);
            SoundOffIcon.SetActive(true);
            SoundButton.SetActive(false);
            MuteSound.SetActive(true);
            foreach (AudioSource s in sounds)
            {
                s.enabled = false;
            }

        }
        else
        {
            
            SoundOnIcon.SetActive(true);
            SoundOffIcon.SetActive(false);
            SoundButton.SetActive(true);
            MuteSound.SetActive(false);
            foreach (AudioSource s in sounds)
            {
                s.enabled = true;
            }
        }

        //this checks if music was previously muted. Only shows music off symbol if it was muted previously
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            MusicIcon.SetActive(false);
            MuteMusic.SetActive(true);
        }
        else
        {
            MusicIcon.SetActive(true);
            MuteMusic.SetActive(false);
        }
    }

    /// <summary>
    /// Activates the pause menu, pauses background music, as well as pauses any audio in the game.
    /// </summary>
    public void Pause()
    {
        // Pauses rather than disables, so Continue can resume each clip where it stopped.
        sounds = GameObject.FindGameObjectsWithTag("Sound").Select(x => x.GetComponent<AudioSource>()).ToArray();
        Menu.SetActive(true);
        foreach (AudioSource s in sounds)
        {
            s.Pause();
        }
        BGM.Pause();
        paused = true;
        Debug.Log("Paused");


    }

    /// <summary>
    /// Continues the game, resumes all sounds and background music. If user had music and/or sounds off previously, doesn't resume until user taps on speaker icon to unmute.
    /// </summary>
    public void Continue()
    {
        sounds = GameObject.FindGameObjectsWithTag("Sound").Select(x => x.GetComponent<AudioSource>()).ToArray();

        // When muted, sources are disabled rather than unpaused, so paused clips do not resume.
        if (SoundsMuted == false)
        {
            foreach (AudioSource s in sounds)
            {
                s.UnPause();
            }
        }
        else
        {
            foreach (AudioSource s in sounds)
            {
                s.enabled = false;
            }
        }


        paused = false;
        Menu.SetActive(false);


        if (MusicMuted == false)
        {
            // Play restarts the paused music from the start rather than resuming it.
            BGM.Play();
        }



    }

    
    /// <summary>
    /// Opens shop that gives user the ability to purchase upgrades.
    /// </summary>
    public void OpenDemUpgradesBoi()
    {
        UpgradeScreen.SetActive(true);
    }


    /// <summary>
    /// Goes to home screen
    /// </summary>
    public void ToNextScene()
    {
        // Loads the scene at build index 0, so the home screen must stay first in the build list.
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Turns off music in game, will become disabled sign, saves mute data to Music playerprefs
    /// </summary>
    public void TurnOffMusic()
    {
        // Saves the setting but does not stop BGM; playback only changes on the next start or
        // Continue.
        MusicMuted = true;
        PlayerPrefs.SetInt("Music", 1);
        MusicIcon.SetActive(false);
        MuteMusic.SetActive(true);
    }

    /// <summary>
    /// Turns on music in game, will become Music Note, save unmute data in Music playerprefs
    /// </summary>
    public void TurnOnMusic()
    {
        MusicMuted = false;
        PlayerPrefs.SetInt("Music", 0);
        MuteMusic.SetActive(false);
        MusicIcon.SetActive(true);
    }

    /// <summary>
    /// turrns off all inGame sounds, saves mute data to Sounds playerprefs
    /// </summary>
    public void TurnOffSounds()
    {
        // Sources are muted by the next Update, which reads SoundsMuted.
        SoundsMuted = true;
        PlayerPrefs.SetInt("Sounds", 1);
        SoundOnIcon.SetActive(false);
        SoundOffIcon.SetActive(true);
        SoundButton.SetActive(false);
        MuteSound.SetActive(true);
    }

    /// <summary>
    /// Turns on sounds, saves unmute in sounds
    /// </summary>
    public void TurnOnSounds()
    {
        SoundsMuted = false;
        PlayerPrefs.SetInt("Sounds", 0);
        SoundOnIcon.SetActive(true);
        SoundOffIcon.SetActive(false);
        SoundButton.SetActive(true);
        MuteSound.SetActive(false);
    }
}
