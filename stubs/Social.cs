// Stand-in for Unity's social API (UnityEngine.Social), with the games service (Google Play Games)
// behind it on the phone: keeps each reported achievement and score, logs a line for it and
// answers the callback.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>Every report, as "achievement ID" or "score ID VALUE".</summary>
        public static readonly List<string> Reports = new List<string>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Report("achievement " + achievementID + " " + progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Report("score " + board + " " + score, callback);
        }

        static void Report(string line, Action<bool> callback)
        {
            Reports.Add(line);
            Debug.Log("Social: " + line);
            callback(true);
        }
    }
}
