using UnityEngine.Advertisements;

/// <summary>
/// Shows an ad through Unity Ads at the end of a run.
/// </summary>
public static class BasicAd
{
    public static void ShowInGameAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
