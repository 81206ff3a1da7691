/*
 * Registers scene 0's builder with the host, loads it and runs one frame, then reads console lines
 * until input ends. Each non-empty line is split on spaces and handed to Run, which matches the
 * first word and the word count and drives the host; a line Run rejects is echoed back as
 * unreadable.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part on the phone: loads scene 0, runs frames, and turns typed lines into
/// taps, keys and tilt.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.RegisterScene(0, Scene0.Build);
        Host.LoadScene(0);
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (!Run(words)) Console.WriteLine("cannot read: " + line);
        }
    }

    static bool Run(string[] words)
    {
        switch (words[0])
        {
            case "frames" when words.Length == 2 && int.TryParse(words[1], out int count):
                for (int i = 0; i < count; i++) Host.Frame();
                return true;
            // && binds tighter than ||, so three words always match, and four match only when the
            // fourth parses as an invariant-culture float: "tap a b 1.5" passes a boxed 1.5 to
            // Host.Tap, while "tap a b x" falls through to false.
            case "tap" when words.Length == 3 || words.Length == 4 && float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out _):
                GameObject target = GameObject.Find(words[1]);
                if (target == null) Console.WriteLine("no object " + words[1]);
                else if (!Host.Tap(target, words[2], words.Length == 3 ? null : (object)float.Parse(words[3], CultureInfo.InvariantCulture)))
                    Console.WriteLine("no script " + words[2].Split('.')[0] + " on " + words[1]);
                // The frame runs whether or not the object and the script were found.
                Host.Frame();
                return true;
            case "hold" when words.Length == 3 && int.TryParse(words[2], out int frames):
                Host.HoldKey(words[1], true);
                for (int i = 0; i < frames; i++) Host.Frame();
                // The key is released only after the loop, so "hold k 3" keeps k down for exactly
                // three frames; a count of 0 presses and releases it with no frame between.
                Host.HoldKey(words[1], false);
                return true;
            case "tilt" when words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                                               && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float z):
                Host.Tilt(new Vector3(x, 0, z));
                return true;
            case "show" when words.Length == 1:
                foreach (string shown in Scene0.Show()) Console.WriteLine(shown);
                return true;
        }
        return false;
    }
}
