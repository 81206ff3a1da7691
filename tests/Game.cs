using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads scene 0 as the example does, with fresh saved state, and plays it as a player would.
/// </summary>
public abstract class Game
{
    protected Game()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(1);
        Social.Reports.Clear();
        UnityEngine.Advertisements.Advertisement.Shown = 0;
        StartingGame.PlayGame = false;
        Host.RegisterScene(0, Scene0.Build);
        Host.LoadScene(0);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static T Script<T>(string name) where T : class => Find(name).GetComponent<T>();

    /// <summary>A tap as the phone makes it: handled, then one frame.</summary>
    protected static void Tap(string name, string method, object value = null)
    {
        Assert.True(Host.Tap(Find(name), method, value));
        Frames(1);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Frame();
    }

    protected static GameObject Truck => Find("LilSquirter");

    protected static int Monies => PlayerPrefs.GetInt("TotalMonies");

    protected static bool Shown(string name) => Scene0.Show().Any(line => line == name || line.StartsWith(name + ":"));

    protected static string Screen(string name) => Scene0.Show().FirstOrDefault(line => line.StartsWith(name + ":"));

    protected static bool Reported(string id) => Social.Reports.Any(r => r.Contains(" " + id + " "));

    /// <summary>A copy of an original, put just ahead of the truck, as the spawners place them.</summary>
    protected static GameObject Ahead(string original, float x = 0)
    {
        GameObject source = UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Select(t => t.gameObject).First(g => g.name == original);
        return UnityEngine.Object.Instantiate(source, Truck.transform.position + new Vector3(x, 0.5f, 2), Quaternion.identity);
    }

    /// <summary>The first building seen burning from now on.</summary>
    protected static BuildingFireSpawn NextFire()
    {
        while (true)
        {
            Frames(1);
            foreach (GameObject fire in GameObject.FindGameObjectsWithTag("Fire"))
                if (fire.GetComponent<BuildingFireSpawn>().Fire.activeSelf) return fire.GetComponent<BuildingFireSpawn>();
        }
    }

    protected static void StartRun()
    {
        Frames(1);
        Tap("HomeScript", "StartGame");
    }
}
