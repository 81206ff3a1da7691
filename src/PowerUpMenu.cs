/*
 * Runs the power-up shop menu. It shows the stored balance and each power-up's count from
 * PlayerPrefs, and opens a buy box for a chosen power-up unless its count has reached 3. On
 * purchase it takes the price, plays a sound and sends a message to PowerUpsScript to add the
 * item. The balance lives in PlayerPrefs under TotalMonies and is re-read every frame into a
 * field, so the Buy methods and NotEnough work from the latest frame's value. Purchases also
 * unlock the first-purchase and stocked-up achievements once each, guarded by PlayerPrefs flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PowerUpMenu : MonoBehaviour {

	public GameObject StartGameScript;
	int TotalMonies;
	public Text Monies;
	public GameObject BuyBox;
	public Text Description;
	public GameObject BuyDoubleFireButton;
	public GameObject BuyCoinPowerButton;
	public GameObject BuyHealthRefillButton;
	public GameObject BuyFuelRefillButton;
	public GameObject BuyShieldButton;
	public GameObject NotEnoughBox;
	public GameObject PowerUpsScript;
	int MoniesNeeded;
	public Text MoniesNeededText;
	public Text PowerUpName;
	public GameObject PowerUpLimitBox;
	public Text HealthRefillNum;
	public Text FuelRefillNum;
	public Text CoinNum;
	public Text DoubleFireNum;
	public Text ShieldNum;
	public AudioSource ChaChing;
	public AudioSource ErrorBeep;
	int NumCheatsUsed = 0;
	// Use this for initialization
	void Start () {
		// Counts are read only once here; after that, each Buy method refreshes only its own
		// label.
		HealthRefillNum.text = "" + PlayerPrefs.GetInt ("RefillHealthNum");
		FuelRefillNum.text = "" + PlayerPrefs.GetInt ("RefillNum");
		CoinNum.text = "" + PlayerPrefs.GetInt ("CoinNum");
		DoubleFireNum.text = "" + PlayerPrefs.GetInt ("DoubleFireNum");
		ShieldNum.text = "" + PlayerPrefs.GetInt ("ShieldNum");
		// Found by name so ToGamePlay can message it; this replaces any value set in the
		// Inspector.
		StartGameScript = GameObject.Find ("HomeBool");
		// All buy buttons start hidden; the shared BuyBox then shows only the one enabled by the
		// last chosen power-up.
		BuyDoubleFireButton.SetActive (false);
		BuyCoinPowerButton.SetActive (false);
		BuyHealthRefillButton.SetActive (false);
		BuyFuelRefillButton.SetActive (false);
		BuyShieldButton.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame so that coins added elsewhere, such as by
		// IAPManager.ProcessPurchase, appear here, and the Buy methods compare against a current
		// balance.
		TotalMonies = PlayerPrefs.GetInt ("TotalMonies");
		Monies.text = "" + TotalMonies;
	}
	/// <summary>
	/// Hides the limit notice six seconds after it was shown; CloseBox stops it early.
	/// </summary>
	IEnumerator DisableLimitBox()
	{
		yield return new WaitForSeconds (6);
		PowerUpLimitBox.SetActive (false);
	}
	public void DoubleFireButton()
	{
		// Three is the cap for each power-up; at or above it the limit notice shows instead of the
		// buy box.
		if (PlayerPrefs.GetInt ("DoubleFireNum") < 3) 
		{
			PowerUpName.text = "Double Fire Monies";
			Description.text = "While activated, this power up doubles the amount of money earned by putting out fires.";
			BuyDoubleFireButton.SetActive (true);
			BuyBox.SetActive (true);
		} else
		{
			PowerUpLimitBox.SetActive (true);
			StartCoroutine (DisableLimitBox());
		}
	}
	public void CoinPowerButton()
	{
		if (PlayerPrefs.GetInt ("CoinNum") < 3) 
		{
			PowerUpName.text = "Coin Power Up";
			Description.text = "This power up replaces all cars with coins while activated.";
			BuyCoinPowerButton.SetActive (true);
			BuyBox.SetActive (true);
		} else
		{
			PowerUpLimitBox.SetActive (true);
			StartCoroutine (DisableLimitBox());
		}
		
	}
	public void HealthRefillButton()
	{
		if (PlayerPrefs.GetInt ("RefillHealthNum") < 3) 
		{
			PowerUpName.text = "Health Refill";
			Description.text = "This power up allows you to completely refill your health at any point in the game.";
			BuyHealthRefillButton.SetActive (true);
			BuyBox.SetActive (true);
		} else
		{
			PowerUpLimitBox.SetActive (true);
			StartCoroutine (DisableLimitBox());
		}
	}
	public void ShieldButton()
	{
		if (PlayerPrefs.GetInt ("ShieldNum") < 3) 
		{
			PowerUpName.text = "Shield";
			Description.text = "While activated, Lil Squirter will take no damage from crashes and fuel will not run out.";
			BuyShieldButton.SetActive (true);
			BuyBox.SetActive (true);
		} else
		{
			PowerUpLimitBox.SetActive (true);
			StartCoroutine (DisableLimitBox());
		}
	}
	public void FuelRefillButton()
	{
		if (PlayerPrefs.GetInt ("RefillNum") < 3) 
		{
			PowerUpName.text = "Fuel Refill";
			Description.text = "This power up allows you to completely refill your fuel at any point in the game.";
			BuyFuelRefillButton.SetActive (true);
			BuyBox.SetActive (true);
		} else
		{
			PowerUpLimitBox.SetActive (true);
			StartCoroutine (DisableLimitBox());
		}
	}
	public void CloseBox()
	{
		// Stopping the pending DisableLimitBox keeps a leftover timer from hiding a limit notice
		// that is shown again soon after.
		StopAllCoroutines ();
		BuyBox.SetActive (false);
		PowerUpLimitBox.SetActive (false);
		NotEnoughBox.SetActive (false);
		BuyDoubleFireButton.SetActive (false);
		BuyCoinPowerButton.SetActive (false);
		BuyHealthRefillButton.SetActive (false);
		BuyFuelRefillButton.SetActive (false);
		BuyShieldButton.SetActive (false);
	}
	void NotEnough(int Price)
	{
		// Shows the shortfall: with a price of 15000 and a balance of 9000 the text asks for 6000
		// more, and the buy box is swapped for the not-enough box.
		MoniesNeeded = Price - TotalMonies;
		MoniesNeededText.text = "You need " + MoniesNeeded + " more monies to buy this. Put out more fires or purchase some more. (Parent's permission needed)";
		BuyBox.SetActive (false);
		NotEnoughBox.SetActive (true);
	}
	public void BuyHealthRefill()
	{
		// Costs 15000. The first successful buy of any kind sets FirstPurchase and unlocks its
		// achievement once.
		if (TotalMonies >= 15000) 
		{
			if (PlayerPrefs.GetInt ("FirstPurchase") != 1)
			{
				PlayerPrefs.SetInt ("FirstPurchase", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_FIRST_PURCHASE");
			}
			ChaChing.Play ();
			// SendMessage runs the handler at once, so the count read back on the next line
			// already includes this purchase if the handler stores it in PlayerPrefs.
			PowerUpsScript.SendMessage ("BuyHealthRefill");
			HealthRefillNum.text = "" + PlayerPrefs.GetInt ("RefillHealthNum");
			// The field and the saved value are lowered together; otherwise the next Update would
			// reload the old stored balance and undo the charge.
			TotalMonies -= 15000;
			PlayerPrefs.SetInt ("TotalMonies", TotalMonies);
			// Reaching the cap closes the box, so a fourth copy can't be bought from the dialog
			// that is still open.
			if (PlayerPrefs.GetInt ("RefillHealthNum") == 3) 
			{
				CloseBox ();
			}
			// Five power-ups at a cap of three each sum to 15, meaning every one is fully stocked;
			// the StockedUp flag keeps the achievement from unlocking twice.
			if (PlayerPrefs.GetInt ("RefillHealthNum") + PlayerPrefs.GetInt ("RefillNum") + PlayerPrefs.GetInt ("CoinNum") + PlayerPrefs.GetInt ("ShieldNum") + PlayerPrefs.GetInt ("DoubleFireNum") == 15 && PlayerPrefs.GetInt ("StockedUp") != 1) 
			{
				PlayerPrefs.SetInt ("StockedUp", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_STOCKED_UP");
			}
		} else
		{
			ErrorBeep.Play ();
			NotEnough(15000);
		}
	}
	/// <summary>
	/// Same flow as BuyHealthRefill, with the fuel count under RefillNum and the same 15000 price.
	/// </summary>
	public void BuyFuelRefill()
	{
		if (TotalMonies >= 15000) 
		{
			if (PlayerPrefs.GetInt ("FirstPurchase") != 1)
			{
				PlayerPrefs.SetInt ("FirstPurchase", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_FIRST_PURCHASE");
			}
			ChaChing.Play ();
			PowerUpsScript.SendMessage ("BuyFuelRefill");
			FuelRefillNum.text = "" + PlayerPrefs.GetInt ("RefillNum");
			TotalMonies -= 15000;
			PlayerPrefs.SetInt ("TotalMonies", TotalMonies);
			if (PlayerPrefs.GetInt ("RefillNum") == 3) 
			{
				CloseBox ();
			}
			if (PlayerPrefs.GetInt ("RefillHealthNum") + PlayerPrefs.GetInt ("RefillNum") + PlayerPrefs.GetInt ("CoinNum") + PlayerPrefs.GetInt ("ShieldNum") + PlayerPrefs.GetInt ("DoubleFireNum") == 15 && PlayerPrefs.GetInt ("StockedUp") != 1) 
			{
				PlayerPrefs.SetInt ("StockedUp", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_STOCKED_UP");
			}
		}
		else
		{
			ErrorBeep.Play ();
			NotEnough (15000);
		}
	}
	public void BuyCoinPower()
	{
		// Costs 10000; here the balance is saved before the message is sent, which does not change
		// the result.
		if (TotalMonies >= 10000) 
		{
			if (PlayerPrefs.GetInt ("FirstPurchase") != 1)
			{
				PlayerPrefs.SetInt ("FirstPurchase", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_FIRST_PURCHASE");
			}
			ChaChing.Play ();
			TotalMonies -= 10000;
			PlayerPrefs.SetInt ("TotalMonies", TotalMonies);
			PowerUpsScript.SendMessage ("BuyCoinPower");
			CoinNum.text = "" + PlayerPrefs.GetInt ("CoinNum");
			if (PlayerPrefs.GetInt ("CoinNum") == 3) 
			{
				CloseBox ();
			}
			if (PlayerPrefs.GetInt ("RefillHealthNum") + PlayerPrefs.GetInt ("RefillNum") + PlayerPrefs.GetInt ("CoinNum") + PlayerPrefs.GetInt ("ShieldNum") + PlayerPrefs.GetInt ("DoubleFireNum") == 15 && PlayerPrefs.GetInt ("StockedUp") != 1) 
			{
				PlayerPrefs.SetInt ("StockedUp", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_STOCKED_UP");
			}
		} else
		{
			ErrorBeep.Play ();
			NotEnough(10000);
		}
	}
	public void BuyShieldPower()
	{
		// Costs 20000; the BuyShield message matches ShieldPowerUp.BuyShield, which adds one and
		// saves ShieldNum.
		if (TotalMonies >= 20000) 
		{
			if (PlayerPrefs.GetInt ("FirstPurchase") != 1)
			{
				PlayerPrefs.SetInt ("FirstPurchase", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_FIRST_PURCHASE");
			}
			ChaChing.Play ();
			TotalMonies -= 20000;
			PlayerPrefs.SetInt ("TotalMonies", TotalMonies);
			PowerUpsScript.SendMessage ("BuyShield");
			ShieldNum.text = "" + PlayerPrefs.GetInt ("ShieldNum");
			if (PlayerPrefs.GetInt ("ShieldNum") == 3) 
			{
				CloseBox ();
			}
			if (PlayerPrefs.GetInt ("RefillHealthNum") + PlayerPrefs.GetInt ("RefillNum") + PlayerPrefs.GetInt ("CoinNum") + PlayerPrefs.GetInt ("ShieldNum") + PlayerPrefs.GetInt ("DoubleFireNum") == 15 && PlayerPrefs.GetInt ("StockedUp") != 1) 
			{
				PlayerPrefs.SetInt ("StockedUp", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_STOCKED_UP");
			}
		} else
		{
			ErrorBeep.Play ();
			NotEnough(20000);
		}
	}
	public void BuyFirePowerUp()
	{
		// Costs 10000 and fills the DoubleFireNum count through the BuyDoubleFire message.
		if (TotalMonies >= 10000) 
		{
			if (PlayerPrefs.GetInt ("FirstPurchase") != 1)
			{
				PlayerPrefs.SetInt ("FirstPurchase", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_FIRST_PURCHASE");
			}
			ChaChing.Play ();
			PowerUpsScript.SendMessage ("BuyDoubleFire");
			TotalMonies -= 10000;
			PlayerPrefs.SetInt ("TotalMonies", TotalMonies);
			DoubleFireNum.text = "" + PlayerPrefs.GetInt ("DoubleFireNum");
			if (PlayerPrefs.GetInt ("DoubleFireNum") == 3) 
			{
				CloseBox ();
			}
			if (PlayerPrefs.GetInt ("RefillHealthNum") + PlayerPrefs.GetInt ("RefillNum") + PlayerPrefs.GetInt ("CoinNum") + PlayerPrefs.GetInt ("ShieldNum") + PlayerPrefs.GetInt ("DoubleFireNum") == 15 && PlayerPrefs.GetInt ("StockedUp") != 1) 
			{
				PlayerPrefs.SetInt ("StockedUp", 1);
				AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_STOCKED_UP");
			}
		} else
		{
			ErrorBeep.Play ();
			NotEnough(10000);
		}
	}
	public void ToGamePlay()
	{
		// Sends True to the HomeBool object before scene 0 loads; if that object carries
		// StartingGame, its True method sets the static PlayGame flag, which outlasts the scene
		// load.
		StartGameScript.SendMessage ("True");
		SceneManager.LoadScene (0);	
	}
	public void MoniesCheat()
	{
		// Adds 1000 and saves it. NumCheatsUsed is not saved, so the cheat achievement needs ten
		// presses within one lifetime of this menu, and the flag limits it to one unlock.
		TotalMonies += 1000;
		NumCheatsUsed++;
		if (NumCheatsUsed == 10 && PlayerPrefs.GetInt ("CheatAchievement") != 1) 
		{
			PlayerPrefs.SetInt ("CheatAchievement", 1);
			AchievementsImplented.UnlockAchievement ("ACHIEVEMENT_ID_CHEAT");
		}
		PlayerPrefs.SetInt ("TotalMonies", TotalMonies);
	}	
}
