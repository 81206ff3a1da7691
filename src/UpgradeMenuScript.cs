/*
 * Runs the upgrade shop for four upgrades (armor, fuel, water, fire), each with a level from 0 to
 * 8 kept in PlayerPrefs. Start loads the levels, the next-level prices and the wallet; Update
 * redraws the fill bars, price labels and wallet every frame from those fields. A category button
 * opens the shared BuyBox with only that category's buy button active, and that button's Buy
 * method charges the current price, raises the level by one, and writes the new level, gameplay
 * stat, wallet and next price back to PlayerPrefs. When money is short, the Buy method instead
 * opens NotEnoughBox and records the shortfall that Update then displays.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class UpgradeMenuScript : MonoBehaviour 
{
	/// <summary>
	/// Price of the next level of each upgrade. Start loads it with a floor of 500, and each Buy
	/// method replaces its own after a purchase following the tier list 2000, 5000, 12000, 20000,
	/// 40000, 65000, 100000.
	/// </summary>
	public int ArmorCost;
	public int FuelCost;
	public int WaterCost;
	public int FireCost;
	/// <summary>
	/// Working copy of the saved wallet. Buy methods spend from it and write it back at once, and
	/// Update reloads it from PlayerPrefs every frame.
	/// </summary>
	public int TotalMonies;
	/// <summary>
	/// Shortfall from the most recent failed purchase; it stays at that value until another
	/// purchase fails.
	/// </summary>
	public int MoniesNeeded;

	public Text ArmorCostText;
	public Text FuelCostText;
	public Text WaterCostText;
	public Text FireCostText;
	public Text BuyBoxName;
	public Text BuyBoxDescription;
	public Text TotalMoniesText;
	public Text MoniesNeededText;
	/// <summary>
	/// Each bar shows level / 8, so an empty bar is level 0 and a full bar is level 8.
	/// </summary>
	public Image ArmorFill;
	public Image FuelFill;
	public Image WaterFill;
	public Image FireFill;

	/// <summary>
	/// One confirm dialog serves all four upgrades; which of the four buy buttons inside it is
	/// active decides which Buy method it calls.
	/// </summary>
	public GameObject BuyBox;
	public GameObject NotEnoughBox;
	public GameObject BuyArmorButton;
	public GameObject BuyFuelButton;
	public GameObject BuyWaterButton;
	public GameObject BuyFireButton;
	public GameObject FireTruck;

	/// <summary>
	/// Upgrade levels, 0 to 8, saved under PlayerPrefs keys with the same names.
	/// </summary>
	public int ArmorLevel;
	public int FuelLevel;
	public int WaterLevel;
	public int FireLevel;

	public AudioSource ChaChing;
	public AudioSource ErrorBeep;


	// Use this for initialization
	void Start () 
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never written, so a new player starts
		// with an empty wallet.
		TotalMonies = PlayerPrefs.GetInt("TotalMonies");


		// A missing key reads as 0, and any stored value of 0 or below also becomes level 0.
		if(PlayerPrefs.GetInt("ArmorLevel") > 0)
		{
			ArmorLevel = PlayerPrefs.GetInt("ArmorLevel");
		}
		else
		{
			ArmorLevel = 0;
		}

		if(PlayerPrefs.GetInt("FuelLevel") > 0)
		{
			FuelLevel = PlayerPrefs.GetInt("FuelLevel");
		}
		else
		{
			FuelLevel = 0;
		}

		if(PlayerPrefs.GetInt("WaterLevel") > 0)
		{
			WaterLevel = PlayerPrefs.GetInt("WaterLevel");
		}
		else
		{
			WaterLevel = 0;
		}

		if(PlayerPrefs.GetInt("FireLevel") > 0)
		{
			FireLevel = PlayerPrefs.GetInt("FireLevel");
		}
		else
		{
			FireLevel = 0;
		}

		// Any stored price of 500 or less, including the 0 written by ResetUpgrades or a missing
		// key, becomes the starting price of 500; a stored 2000 is kept.
		if(PlayerPrefs.GetInt("ArmorCost") > 500)
		{
			ArmorCost = PlayerPrefs.GetInt("ArmorCost");
		}
		else
		{
			ArmorCost = 500;
		}

		if(PlayerPrefs.GetInt("FuelCost") > 500)
		{
			FuelCost = PlayerPrefs.GetInt("FuelCost");
		}
		else
		{
			FuelCost = 500;
		}

		if(PlayerPrefs.GetInt("WaterCost") > 500)
		{
			WaterCost = PlayerPrefs.GetInt("WaterCost");
		}
		else
		{
			WaterCost = 500;
		}

		if(PlayerPrefs.GetInt("FireCost") > 500)
		{
			FireCost = PlayerPrefs.GetInt("FireCost");
		}
		else
		{
			FireCost = 500;
		}

		// The float cast avoids integer division, which would give 0 for every level below 8;
		// level 3 gives 0.375.
		ArmorFill.fillAmount = (float) ArmorLevel / 8;
		FuelFill.fillAmount = (float) FuelLevel / 8;
		WaterFill.fillAmount = (float) WaterLevel / 8;
		FireFill.fillAmount = (float) FireLevel / 8;


	}

	void Update()
	{
		// Recomputed every frame so the bars follow the level changes made by the Buy methods and
		// ResetUpgrades.
		ArmorFill.fillAmount = (float) ArmorLevel / 8;
		FuelFill.fillAmount = (float) FuelLevel / 8;
		WaterFill.fillAmount = (float) WaterLevel / 8;
		FireFill.fillAmount = (float) FireLevel / 8;

		// Below level 8 the label shows the price as text (appending "" converts the int); at
		// level 8 it shows MAX, and the stored price is not used again.
		if(ArmorLevel < 8)
		{
			ArmorCostText.text = ArmorCost + "";
		}
		else
		{
			ArmorCostText.text = "MAX";
		}

		if(FuelLevel < 8)
		{
			FuelCostText.text = FuelCost + "";
		}
		else
		{
			FuelCostText.text = "MAX";
		}

		if(WaterLevel < 8)
		{
			WaterCostText.text = WaterCost + "";
		}
		else
		{
			WaterCostText.text = "MAX";
		}

		if(FireLevel < 8)
		{
			FireCostText.text = FireCost + "";
		}
		else
		{
			FireCostText.text = "MAX";
		}

		// The wallet is reloaded each frame, because the power-up shop and the monies store write
		// it too.
		TotalMonies = PlayerPrefs.GetInt("TotalMonies");
		TotalMoniesText.text = PlayerPrefs.GetInt("TotalMonies") + "";

		// The message is rebuilt every frame from MoniesNeeded, so it shows the shortfall of the
		// last failed purchase.
		MoniesNeededText.text = ("You need " + MoniesNeeded + " more monies to buy this. Put out more fires or purchase some more. (Parent's permission needed)");

	}

	/// <summary>
	/// Opens the BuyBox for armor with only BuyArmorButton active, so confirming buys armor; at
	/// level 8 the click does nothing, which keeps a maxed upgrade from being offered.
	/// </summary>
	public void ArmorButton()
	{
		if(ArmorLevel < 8)
		{
			BuyBox.SetActive(true);
			BuyArmorButton.SetActive(true);
			BuyFuelButton.SetActive(false);
			BuyWaterButton.SetActive(false);
			BuyFireButton.SetActive(false);
			BuyBoxName.text = "Armor";
			BuyBoxDescription.text = "You lose less health when you hit cars";
		}
	}

	/// <summary>
	/// Same pattern as ArmorButton, for fuel.
	/// </summary>
	public void FuelButton()
	{
		if(FuelLevel < 8)
		{
			BuyBox.SetActive(true);
			BuyArmorButton.SetActive(false);
			BuyFuelButton.SetActive(true);
			BuyWaterButton.SetActive(false);
			BuyFireButton.SetActive(false);
			BuyBoxName.text = "Fuel";
			BuyBoxDescription.text = "Increases your fuel capacity";
		}
	}

	public void WaterButton()
	{
		if(WaterLevel < 8)
		{
			BuyBox.SetActive(true);
			BuyArmorButton.SetActive(false);
			BuyFuelButton.SetActive(false);
			BuyWaterButton.SetActive(true);
			BuyFireButton.SetActive(false);
			BuyBoxName.text = "Water";
			BuyBoxDescription.text = "Improves your fire hose's range";
		}
	}

	public void FireButton()
	{
		if(FireLevel < 8)
		{
			BuyBox.SetActive(true);
			BuyArmorButton.SetActive(false);
			BuyFuelButton.SetActive(false);
			BuyWaterButton.SetActive(false);
			BuyFireButton.SetActive(true);
			BuyBoxName.text = "Fire";
			BuyBoxDescription.text = "More buildings on fire. More fires, more monies";
		}
	}

	/// <summary>
	/// Buys the next fuel level. The price check uses the in-memory TotalMonies, which Update keeps
	/// in step with PlayerPrefs; a level outside 0–7 matches no branch, so nothing is charged or
	/// changed.
	/// </summary>
	public void BuyFuel()
	{
		if(TotalMonies >= FuelCost)
		{
			ChaChing.Play();

			// Each branch moves one level up and writes a fixed "Fuel" value: 175, 235, 285, 325,
			// 365, 405, 435, then 550 at level 8. Example: with 2500 monies at level 1 (price
			// 2000) the result is level 2, Fuel 235, wallet 500 and a next price of 5000.
			if(FuelLevel==0)
			{
				// FirstPurchase is one flag shared by all four Buy methods, so the first-purchase
				// achievement unlocks once, on whichever upgrade is bought first, and never again
				// after the flag is set.
				if(PlayerPrefs.GetInt("FirstPurchase") != 1)
				{
					PlayerPrefs.SetInt("FirstPurchase", 1);
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_FIRST_PURCHASE_ID");
				}

				FuelLevel = 1;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 175);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FuelCost = 2000;
				PlayerPrefs.SetInt("FuelCost", FuelCost);
				BuyBox.SetActive(false);
			}
			else if(FuelLevel==1)
			{
				FuelLevel = 2;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 235);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FuelCost = 5000;
				PlayerPrefs.SetInt("FuelCost", FuelCost);
				BuyBox.SetActive(false);
			}
			else if(FuelLevel==2)
			{
				FuelLevel = 3;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 285);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FuelCost = 12000;
				PlayerPrefs.SetInt("FuelCost", FuelCost);
				BuyBox.SetActive(false);
			}
			else if(FuelLevel==3)
			{
				FuelLevel = 4;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 325);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FuelCost = 20000;
				PlayerPrefs.SetInt("FuelCost", FuelCost);
				BuyBox.SetActive(false);
			}
			else if(FuelLevel==4)
			{
				FuelLevel = 5;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 365);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FuelCost = 40000;
				PlayerPrefs.SetInt("FuelCost", FuelCost);
				BuyBox.SetActive(false);
			}

			else if(FuelLevel==5)
			{
				FuelLevel = 6;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 405);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FuelCost = 65000;
				PlayerPrefs.SetInt("FuelCost", FuelCost);
				BuyBox.SetActive(false);
			}

			else if(FuelLevel==6)
			{
				FuelLevel = 7;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 435);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FuelCost = 100000;
				PlayerPrefs.SetInt("FuelCost", FuelCost);
				BuyBox.SetActive(false);
			}

			else if(FuelLevel==7)
			{
				// Level 8 is the last tier, so this branch sets no new price; FuelCost keeps
				// 100000, but the label shows MAX and FuelButton no longer opens the box.
				FuelLevel = 8;
				PlayerPrefs.SetInt("FuelLevel", FuelLevel);
				PlayerPrefs.SetInt("Fuel", 550);
				TotalMonies -= FuelCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				BuyBox.SetActive(false);

				// 32 is four upgrades times level 8, so the sum reaches it only when every upgrade
				// is maxed; every Buy method checks it in its level-8 branch, so whichever upgrade
				// is finished last unlocks the achievement.
				if(FuelLevel + ArmorLevel + WaterLevel + FireLevel == 32)
				{
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ALL_UPGRADES_ID");
				}

			}

		}
		else
		{
			// Example: a price of 5000 with 3200 monies gives MoniesNeeded 1800; the BuyBox is
			// swapped for NotEnoughBox, which CancelPurchase closes.
			ErrorBeep.Play();
			BuyBox.SetActive(false);
			NotEnoughBox.SetActive(true);
			MoniesNeeded = FuelCost - TotalMonies;
		}


	}

	/// <summary>
	/// Buys the next armor level, following the same tier, price and achievement rules as BuyFuel.
	/// </summary>
	public void BuyArmor()
	{
		if(TotalMonies >= ArmorCost)
		{
			ChaChing.Play();

			if(ArmorLevel==0)
			{
				if(PlayerPrefs.GetInt("FirstPurchase") != 1)
				{
					PlayerPrefs.SetInt("FirstPurchase", 1);
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_FIRST_PURCHASE_ID");
				}
				ArmorLevel = 1;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				// The new health value goes to the FireTruck object immediately through
				// SendMessage, and the "health" key keeps it for later loads. Health by level:
				// 100, 150, 200, 250, 300, 350, 400, then 500 at level 8.
				FireTruck.SendMessage("ChangeHealth", 100);
				PlayerPrefs.SetInt("health", 100);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				ArmorCost = 2000;
				PlayerPrefs.SetInt("ArmorCost", ArmorCost);
				BuyBox.SetActive(false);
			}
			else if(ArmorLevel==1)
			{
				ArmorLevel = 2;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				FireTruck.SendMessage("ChangeHealth", 150);
				PlayerPrefs.SetInt("health", 150);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				ArmorCost = 5000;
				PlayerPrefs.SetInt("ArmorCost", ArmorCost);
				BuyBox.SetActive(false);
			}
			else if(ArmorLevel==2)
			{
				ArmorLevel = 3;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				FireTruck.SendMessage("ChangeHealth", 200);
				PlayerPrefs.SetInt("health", 200);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				ArmorCost = 12000;
				PlayerPrefs.SetInt("ArmorCost", ArmorCost);
				BuyBox.SetActive(false);
			}
			else if(ArmorLevel==3)
			{
				ArmorLevel = 4;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				FireTruck.SendMessage("ChangeHealth", 250);
				PlayerPrefs.SetInt("health", 250);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				ArmorCost = 20000;
				PlayerPrefs.SetInt("ArmorCost", ArmorCost);
				BuyBox.SetActive(false);
			}
			else if(ArmorLevel==4)
			{
				ArmorLevel = 5;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				FireTruck.SendMessage("ChangeHealth", 300);
				PlayerPrefs.SetInt("health", 300);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				ArmorCost = 40000;
				PlayerPrefs.SetInt("ArmorCost", ArmorCost);
				BuyBox.SetActive(false);
			}
			else if(ArmorLevel==5)
			{
				ArmorLevel = 6;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				FireTruck.SendMessage("ChangeHealth", 350);
				PlayerPrefs.SetInt("health", 350);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				ArmorCost = 65000;
				PlayerPrefs.SetInt("ArmorCost", ArmorCost);
				BuyBox.SetActive(false);
			}
			else if(ArmorLevel==6)
			{
				ArmorLevel = 7;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				FireTruck.SendMessage("ChangeHealth", 400);
				PlayerPrefs.SetInt("health", 400);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				ArmorCost = 100000;
				PlayerPrefs.SetInt("ArmorCost", ArmorCost);
				BuyBox.SetActive(false);
			}
			else if(ArmorLevel==7)
			{
				ArmorLevel = 8;
				PlayerPrefs.SetInt("ArmorLevel", ArmorLevel);
				FireTruck.SendMessage("ChangeHealth", 500);
				PlayerPrefs.SetInt("health", 500);
				TotalMonies -= ArmorCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				BuyBox.SetActive(false);

				if(FuelLevel + ArmorLevel + WaterLevel + FireLevel == 32)
				{
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ALL_UPGRADES_ID");
				}
			}

		}
		else
		{
			ErrorBeep.Play();
			BuyBox.SetActive(false);
			NotEnoughBox.SetActive(true);
			MoniesNeeded = ArmorCost - TotalMonies;
		}
	}

	/// <summary>
	/// Buys the next water level, following the same tier, price and achievement rules as BuyFuel.
	/// </summary>
	public void BuyWater()
	{
		if(TotalMonies >= WaterCost)
		{
			ChaChing.Play();

			if(WaterLevel==0)
			{
				if(PlayerPrefs.GetInt("FirstPurchase") != 1)
				{
					PlayerPrefs.SetInt("FirstPurchase", 1);
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_FIRST_PURCHASE_ID");
				}
				WaterLevel = 1;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				// "Water" is stored with SetFloat, unlike the other stats, so anything reading it
				// must use GetFloat. Values by level: 0.25, 0.30, 0.35, 0.40, 0.45, 0.47, 0.50,
				// then 0.75 at level 8.
				PlayerPrefs.SetFloat("Water", 0.25f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				WaterCost = 2000;
				PlayerPrefs.SetInt("WaterCost", WaterCost);
				BuyBox.SetActive(false);
			}
			else if(WaterLevel==1)
			{
				WaterLevel = 2;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				PlayerPrefs.SetFloat("Water", .30f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				WaterCost = 5000;
				PlayerPrefs.SetInt("WaterCost", WaterCost);
				BuyBox.SetActive(false);
			}
			else if(WaterLevel==2)
			{
				WaterLevel = 3;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				PlayerPrefs.SetFloat("Water", .35f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				WaterCost = 12000;
				PlayerPrefs.SetInt("WaterCost", WaterCost);
				BuyBox.SetActive(false);
			}
			else if(WaterLevel==3)
			{
				WaterLevel = 4;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				PlayerPrefs.SetFloat("Water", .4f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				WaterCost = 20000;
				PlayerPrefs.SetInt("WaterCost", WaterCost);
				BuyBox.SetActive(false);
			}
			else if(WaterLevel==4)
			{
				WaterLevel = 5;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				PlayerPrefs.SetFloat("Water", .45f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				WaterCost = 40000;
				PlayerPrefs.SetInt("WaterCost", WaterCost);
				BuyBox.SetActive(false);
			}

			else if(WaterLevel==5)
			{
				WaterLevel = 6;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				PlayerPrefs.SetFloat("Water", .47f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				WaterCost = 65000;
				PlayerPrefs.SetInt("WaterCost", WaterCost);
				BuyBox.SetActive(false);
			}

			else if(WaterLevel==6)
			{
				WaterLevel = 7;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				PlayerPrefs.SetFloat("Water", .5f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				WaterCost = 100000;
				PlayerPrefs.SetInt("WaterCost", WaterCost);
				BuyBox.SetActive(false);
			}

			else if(WaterLevel==7)
			{
				WaterLevel = 8;
				PlayerPrefs.SetInt("WaterLevel", WaterLevel);
				PlayerPrefs.SetFloat("Water", .75f);
				TotalMonies -= WaterCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				BuyBox.SetActive(false);

				if(FuelLevel + ArmorLevel + WaterLevel + FireLevel == 32)
				{
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ALL_UPGRADES_ID");
				}
			}

		}
		else
		{
			ErrorBeep.Play();
			BuyBox.SetActive(false);
			NotEnoughBox.SetActive(true);
			MoniesNeeded = WaterCost - TotalMonies;
		}
	}

	/// <summary>
	/// Buys the next fire level, following the same tier, price and achievement rules as BuyFuel.
	/// </summary>
	public void BuyFire()
	{
		if(TotalMonies >= FireCost)
		{
			ChaChing.Play();

			if(FireLevel==0)
			{
				if(PlayerPrefs.GetInt("FirstPurchase") != 1)
				{
					PlayerPrefs.SetInt("FirstPurchase", 1);
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_FIRST_PURCHASE_ID");
				}
				FireLevel = 1;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FireCost = 2000;
				PlayerPrefs.SetInt("FireCost", FireCost);
				// The "Fire" value goes down as the level goes up: 20, 18, 16, 14, 12, 10, 8, then
				// 5 at level 8, while ResetUpgrades writes 45.
				PlayerPrefs.SetInt("Fire", 20);
				BuyBox.SetActive(false);
			}
			else if(FireLevel==1)
			{
				FireLevel = 2;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FireCost = 5000;
				PlayerPrefs.SetInt("FireCost", FireCost);
				PlayerPrefs.SetInt("Fire", 18);
				BuyBox.SetActive(false);
			}
			else if(FireLevel==2)
			{
				FireLevel = 3;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FireCost = 12000;
				PlayerPrefs.SetInt("FireCost", FireCost);
				PlayerPrefs.SetInt("Fire", 16);
				BuyBox.SetActive(false);
			}
			else if(FireLevel==3)
			{
				FireLevel = 4;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FireCost = 20000;
				PlayerPrefs.SetInt("FireCost", FireCost);
				PlayerPrefs.SetInt("Fire", 14);
				BuyBox.SetActive(false);
			}
			else if(FireLevel==4)
			{
				FireLevel = 5;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FireCost = 40000;
				PlayerPrefs.SetInt("FireCost", FireCost);
				PlayerPrefs.SetInt("Fire", 12);
				BuyBox.SetActive(false);
			}
			else if(FireLevel==5)
			{
				FireLevel = 6;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FireCost = 65000;
				PlayerPrefs.SetInt("FireCost", FireCost);
				PlayerPrefs.SetInt("Fire", 10);
				BuyBox.SetActive(false);
			}

			else if(FireLevel==6)
			{
				FireLevel = 7;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				FireCost = 100000;
				PlayerPrefs.SetInt("FireCost", FireCost);
				PlayerPrefs.SetInt("Fire", 8);
				BuyBox.SetActive(false);
			}

			else if(FireLevel==7)
			{
				FireLevel = 8;
				PlayerPrefs.SetInt("FireLevel", FireLevel);
				TotalMonies -= FireCost;
				PlayerPrefs.SetInt("TotalMonies", TotalMonies);
				PlayerPrefs.SetInt("Fire", 5);
				BuyBox.SetActive(false);

				if(FuelLevel + ArmorLevel + WaterLevel + FireLevel == 32)
				{
					AchievementsImplented.UnlockAchievement("ACHIEVEMENT_ALL_UPGRADES_ID");
				}
			}

		}
		else
		{
			ErrorBeep.Play();
			BuyBox.SetActive(false);
			NotEnoughBox.SetActive(true);
			MoniesNeeded = FireCost - TotalMonies;
		}
	}

	/// <summary>
	/// Restores base gameplay values and clears levels, wallet and best distance. FirstPurchase is
	/// left set, so the first-purchase achievement does not fire again. Costs are stored as 0 and
	/// become 500 when Start loads them again at the end.
	/// </summary>
	public void ResetUpgrades()
	{
		// These are the values that stand before any purchase; the level-1 branch of each Buy
		// method replaces them (Fuel 100 becomes 175, health 50 becomes 100).
		PlayerPrefs.SetInt("health", 50);
		PlayerPrefs.SetInt("Fuel", 100);
		PlayerPrefs.SetFloat("Water", 0.2f);
		PlayerPrefs.SetInt("ArmorLevel", 0);
		PlayerPrefs.SetInt("FuelLevel", 0);
		PlayerPrefs.SetInt("WaterLevel", 0);
		PlayerPrefs.SetInt("FireLevel", 0);
		PlayerPrefs.SetInt("ArmorCost", 0);
		PlayerPrefs.SetInt("FuelCost", 0);
		PlayerPrefs.SetInt("WaterCost", 0);
		PlayerPrefs.SetInt("FireCost", 0);
		PlayerPrefs.SetInt("TotalMonies", 0);
		PlayerPrefs.SetInt("Fire", 45);
		PlayerPrefs.SetFloat("BestDistance", 0f);
		// Start is called again so the fields reload from the cleared keys right away: all levels
		// 0, wallet 0, empty bars and prices back to 500.
		Start();
	}

	public void CloseBuyBox()
	{
		BuyBox.SetActive(false);
	}

	public void CancelPurchase()
	{
		NotEnoughBox.SetActive(false);
	}

	/// <summary>
	/// Loads the scene at build index 0. Every purchase has already been written to PlayerPrefs, so
	/// no further saving is needed before leaving the shop.
	/// </summary>
	public void ToGamePlay()
	{
		SceneManager.LoadScene(0);
	}
}
