/*
 * Gives UI events one public method per sound, each playing its assigned AudioSource when called.
 */
using UnityEngine;

public class MiscAudio : MonoBehaviour
{
    public AudioSource UIClick;
    public AudioSource ActivatePowerUp;
    public AudioSource ChaChing;

    public void PlayUIClick()
    {
        UIClick.Play();
    }

    public void PlayActivatePowerUp()
    {
        ActivatePowerUp.Play();
    }

    public void PlayChaChing()
    {
        ChaChing.Play();
    }
}
