using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The truck's health: crashes take it, the shield blocks them, and at 0 the truck stops.
/// </summary>
public class Health : MonoBehaviour
{
    public bool ShieldUp;
    public Image HealthBar;
    float MaxHealth;
    float CurrentHealth;
    bool Stopped;
    bool Crashed;

    void Start()
    {
        // A stored "health" of 0 or less, including a missing key, falls back to the base of 50.
        if (PlayerPrefs.GetInt("health") > 0)
        {
            MaxHealth = PlayerPrefs.GetInt("health");
        }
        else
        {
            MaxHealth = 50;
        }
        CurrentHealth = MaxHealth;
    }

    void Update()
    {
        // The Nav power: "All wounds heal with time."
        if (PlayerPrefs.GetInt("NavActive") == 1 && CurrentHealth < MaxHealth)
        {
            CurrentHealth = CurrentHealth + .05f;
            if (CurrentHealth > MaxHealth)
            {
                CurrentHealth = MaxHealth;
            }
        }
        // The Nav hydrant comes only to a run without a crash, until it has been collected.
        NewItemSpawn.NavFulfilled = !Crashed && PlayerPrefs.GetInt("Nav") != 1;
        HealthBar.fillAmount = CurrentHealth / MaxHealth;
    }

    void subtractHP(int damage)
    {
        PlayerPrefs.SetInt("TotalNumOfCrashes", PlayerPrefs.GetInt("TotalNumOfCrashes") + 1);
        Crashed = true;
        NewItemSpawn.NavFulfilled = false;
        if (!ShieldUp)
        {
            CurrentHealth = CurrentHealth - damage;
            if (CurrentHealth <= 0 && !Stopped)
            {
                CurrentHealth = 0;
                Stopped = true;
                gameObject.SendMessage("Stop");
            }
        }
    }

    /// <summary>
    /// The armor upgrade: a new maximum, full at once.
    /// </summary>
    void ChangeHealth(int newHealth)
    {
        MaxHealth = newHealth;
        CurrentHealth = MaxHealth;
    }

    void RefillHealth()
    {
        CurrentHealth = MaxHealth;
    }
}
