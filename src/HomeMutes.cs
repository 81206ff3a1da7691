/*
 * Mutes and unmutes music and sounds from the home menu, saving each choice in PlayerPrefs with 1
 * meaning muted and copying it to the PauseMenu on the same GameObject. Start restores the icons
 * from those saved keys.
 */
using UnityEngine.UI;
using UnityEngine;

public class HomeMutes : MonoBehaviour {

    public AudioSource BGM;
    public AudioSource BGM2;
    public AudioSource BGM3;

    public GameObject MusicIcon;
    public GameObject MuteMusic;

    public GameObject SoundOnIcon;
    public GameObject SoundOffIcon;

    public GameObject SoundButton;
    public GameObject MuteSound;


void Start () {

        // Only the muted case is applied here; otherwise the music icons keep their scene state.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            MusicIcon.SetActive(false);
            MuteMusic.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            SoundOnIcon.SetActive(false);
            SoundOffIcon.SetActive(true);

            SoundButton.SetActive(false);
            MuteSound.SetActive(true);
        }
        else
        {
            SoundOnIcon.SetActive(true);
            SoundOffIcon.SetActive(false);

            SoundButton.SetActive(true);
            MuteSound.SetActive(false);
        }
    }
	
	
	void Update ()
    {
		
	}

    public void TurnOffMusic()
    {
        // GetComponent needs a PauseMenu on this same GameObject, or this toggle and the others
        // throw.
        this.gameObject.GetComponent<PauseMenu>().MusicMuted = true;
        BGM.Stop();
        BGM2.Stop();
        BGM3.Stop();
        PlayerPrefs.SetInt("Music", 1);
        MusicIcon.SetActive(false);
        MuteMusic.SetActive(true);
    }

    public void TurnOnMusic()
    {
        this.gameObject.GetComponent<PauseMenu>().MusicMuted = false;
        // Starts all three tracks at once, not only the one for the current screen.
        BGM.Play();
        BGM2.Play();
        BGM3.Play();
        PlayerPrefs.SetInt("Music", 0);
        MuteMusic.SetActive(false);
        MusicIcon.SetActive(true);
    }

    public void TurnOffSounds()
    {
        this.gameObject.GetComponent<PauseMenu>().SoundsMuted = true;
        // Sound effects are not stopped here; only the flag, the saved key and the icons change.
        PlayerPrefs.SetInt("Sounds", 1);
        SoundOnIcon.SetActive(false);
        SoundOffIcon.SetActive(true);

        SoundButton.SetActive(false);
        MuteSound.SetActive(true);
    }

    public void TurnOnSounds()
    {
        this.gameObject.GetComponent<PauseMenu>().SoundsMuted = false;
        PlayerPrefs.SetInt("Sounds", 0);
        SoundOnIcon.SetActive(true);
        SoundOffIcon.SetActive(false);

        SoundButton.SetActive(true);
        MuteSound.SetActive(false);
    }
}
