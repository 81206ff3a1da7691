/*
 * Tracks the player's stored shields and runs an active shield. ShieldUp spends one shield (or
 * none for a free activation), refills fuel, shows the shield icons and bar and sets
 * Health.ShieldUp; Update drains the bar, and StopShield undoes all of it once the bar is empty.
 * The count is kept in a field and mirrored to PlayerPrefs under ShieldNum.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShieldPowerUp : MonoBehaviour {
	public GameObject HealthScript;
	public int ShieldNum;
	public Text ShieldText;
	public bool ShieldPowerUpActive = false;
	public Image PowerUpBarFill;
	public GameObject PowerUpBar;
	public GameObject ShieldPic;
	public GameObject DoubleFirePic;
	public GameObject ShieldHeart;
	public GameObject FuelScript;
	public AudioSource ActivateSFX;
	public AudioSource DontActivateSFX;

	// Use this for initialization
	void OnEnable () 
	{
		// Caps the saved count at 3 to match the shop limit; zero or negative stored values load
		// as 0.
		if (PlayerPrefs.GetInt ("ShieldNum") > 3) 
		{
			PlayerPrefs.SetInt ("ShieldNum", 3);
		}
		if (PlayerPrefs.GetInt ("ShieldNum") > 0) 
		{
			ShieldNum = PlayerPrefs.GetInt ("ShieldNum");
		} else 
		{
			ShieldNum = 0;
		}
		PowerUpBarFill.fillAmount = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		ShieldText.text = "" + ShieldNum;
		if (ShieldPowerUpActive == true && Time.timeScale > 0) 
		{
			// At 0.0005 per unpaused frame a full bar takes 2000 frames to empty, so the shield's
			// duration depends on the frame rate.
			PowerUpBarFill.fillAmount -= 0.0005f;
		}
		// Image clamps fillAmount to the 0 to 1 range, so the drain lands exactly on 0 and this
		// check fires.
		if (PowerUpBarFill.fillAmount == 0) 
		{
			StopShield ();
		}
	}
	IEnumerator ShieldTimer()
	{
		yield return new WaitForSeconds (15);
		StopShield ();
	}
	public void ShieldUp(int num)
	{
		// A num of 1 is a free activation, as Star sends on pickup; it works even with no stored
		// shields and does not spend one.
		if (ShieldNum > 0 || num == 1)
		{
			if (PlayerPrefs.GetInt ("SafetyFirst") != 1) 
			{
				PlayerPrefs.SetInt ("SafetyFirst", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_SAFETY_FIRST");			
			}
			NewItemSpawn.EndFulfilled = false;
			ActivateSFX.Play ();
			FuelScript.SendMessage ("RefillFuel");
			gameObject.SendMessage ("ClosePowerUps");
			gameObject.SendMessage ("TurnOffButton");
			PowerUpBarFill.fillAmount = 1;
			PowerUpBar.SetActive (true);
			ShieldPic.SetActive (true);
			ShieldHeart.SetActive (true);
			DoubleFirePic.SetActive (false);
			ShieldPowerUpActive = true;
			if (num != 1) 
			{
				ShieldNum -= 1;
			}
			PlayerPrefs.SetInt ("ShieldNum", ShieldNum);
			HealthScript.GetComponent<Health>().ShieldUp = true;
		} else 
		{
			DontActivateSFX.Play ();
		}
	}
	void StopShield()
	{
		gameObject.SendMessage ("CoolDownTimer");
		gameObject.SendMessage ("TurnOnButton");
		PowerUpBar.SetActive (false);
		PowerUpBarFill.fillAmount = 1;
		ShieldPic.SetActive (false);
		ShieldHeart.SetActive (false);
		ShieldPowerUpActive = false;
		HealthScript.GetComponent<Health>().ShieldUp = false;
		LimitedFuel ();
	}
	public void BuyShield()
	{
		ShieldNum += 1;
		PlayerPrefs.SetInt ("ShieldNum", ShieldNum);
	}
	public void UnlimitedFuel()
	{
		FuelScript.GetComponent<Fuel>().Unlimited = true;
	}
	void LimitedFuel()
	{
		FuelScript.GetComponent<Fuel>().Unlimited = false;
	}
}
