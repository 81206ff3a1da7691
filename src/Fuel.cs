using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The truck's tank: drains while a run is under way and stops the truck when it is empty.
/// </summary>
public class Fuel : MonoBehaviour
{
    public bool PlayGame;
    public bool Unlimited;
    public GameObject FireTruck;
    public Image FuelGauge;
    float MaxFuel;
    float CurrentFuel;
    bool Stopped;

    void Start()
    {
        // A stored "Fuel" of 0 or less, including a missing key, falls back to the base of 100.
        if (PlayerPrefs.GetInt("Fuel") > 0)
        {
            MaxFuel = PlayerPrefs.GetInt("Fuel");
        }
        else
        {
            MaxFuel = 100;
        }
        CurrentFuel = MaxFuel;
    }

    void Update()
    {
        if (PlayGame && !Unlimited && Time.timeScale > 0 && CurrentFuel > 0)
        {
            CurrentFuel = CurrentFuel - .05f;
            if (CurrentFuel <= 0)
            {
                CurrentFuel = 0;
                Stopped = true;
                FireTruck.SendMessage("Stop");
            }
        }
        FuelGauge.fillAmount = CurrentFuel / MaxFuel;
    }

    void AddFuel()
    {
        CurrentFuel = CurrentFuel + 25;
        if (CurrentFuel > MaxFuel)
        {
            CurrentFuel = MaxFuel;
        }
        KeepGoing();
    }

    void RefillFuel()
    {
        CurrentFuel = MaxFuel;
        KeepGoing();
    }

    void KeepGoing()
    {
        if (Stopped)
        {
            Stopped = false;
            FireTruck.SendMessage("KeepGoing");
        }
    }
}
