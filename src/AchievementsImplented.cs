using UnityEngine;

/// <summary>
/// Reports achievements and leaderboard scores through Unity's social API; Google Play Games is the
/// platform behind it on the phone.
/// </summary>
public static class AchievementsImplented
{
    public static void UnlockAchievement(string id)
    {
        Social.ReportProgress(id, 100.0f, (bool success) =>
        {
            Debug.Log("UnlockAchievement " + id + ": " + (success ? "done" : "failed"));
        });
    }

    public static void AddScoreToLeaderboard(string id, long score)
    {
        Social.ReportScore(score, id, (bool success) =>
        {
            Debug.Log("AddScoreToLeaderboard " + id + " " + score + ": " + (success ? "done" : "failed"));
        });
    }
}
