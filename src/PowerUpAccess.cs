/*
 * Shows and hides the power-up tray and its access button, and runs a 15-second cooldown during
 * which OpenPowerUps does nothing. The refill and boost scripts reach these methods by name
 * through SendMessage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PowerUpAccess : MonoBehaviour
{
    public GameObject AccessButton;
    public GameObject DisabledButton;
    public GameObject PowerUpsTray;
    bool DisablePowerUps;

    public void OpenPowerUps()
    {
        if (DisablePowerUps == false)
        {
            PowerUpsTray.SetActive(true);
            AccessButton.SetActive(false);
        }
    }

    public void ClosePowerUps()
    {
        PowerUpsTray.SetActive(false);
        AccessButton.SetActive(true);
    }

    public void TurnOffButton()
    {
        AccessButton.SetActive(false);
    }

    public void TurnOnButton()
    {
        AccessButton.SetActive(true);
    }

    IEnumerator CoolDown()
    {
            DisablePowerUps = true;
            DisabledButton.SetActive(true);
            yield return new WaitForSeconds(15);
            DisabledButton.SetActive(false);
            DisablePowerUps = false;
    }

    /// <summary>
    /// Private, but SendMessage still reaches it. When the EndActive preference is 1, the cooldown
    /// is skipped and the tray unlocks at once; otherwise a new CoolDown coroutine starts.
    /// </summary>
    void CoolDownTimer()
    {
        if (PlayerPrefs.GetInt("EndActive") != 1)
        {
            StartCoroutine(CoolDown());
        }
        else
        {
            DisabledButton.SetActive(false);
            DisablePowerUps = false;
        }
    }
}
