// Stand-in for the Unity engine (UnityEngine): time, input, saved prefs, random numbers, logging,
// platform settings, sound, particles, animators, colliders, UI and scene loading. State only:
// no sound or pictures.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>Scaled seconds since the host started.</summary>
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static int targetFrameRate = 30;
        /// <summary>
        /// This stub always reports Android, whereas Unity reports the platform the player actually
        /// runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

    public static class QualitySettings
    {
        public static AnisotropicFiltering anisotropicFiltering = AnisotropicFiltering.Enable;
    }

    public static class Input
    {
        public static Vector3 acceleration { get; internal set; }
        public static bool GetKey(string name) => Host.Keys.Contains(name);
    }

    /// <summary>Saved state, kept in memory.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// The values live only in this dictionary and are lost when the process ends, unlike
        /// Unity, which saves them to disk.
        /// </summary>
        static readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => Values.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void DeleteAll() => Values.Clear();
    }

    public static class Random
    {
        /// <summary>
        /// The generator is seeded with 0, so every run of the host draws the same numbers until
        /// InitState is called; Unity seeds its generator differently on each start.
        /// </summary>
        static System.Random generator = new System.Random(0);
        public static void InitState(int seed) => generator = new System.Random(seed);
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
        /// <summary>Both bounds are included.</summary>
        public static float Range(float min, float max) => min + (max - min) * (float)(generator.Next() / (double)(int.MaxValue - 1));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        bool paused;
        public void Play() { isPlaying = true; paused = false; }
        public void Stop() { isPlaying = false; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float startLifetime = 1;
        /// <summary>Set by the scene: how far a particle goes in a second of its lifetime.</summary>
        public float startSpeed = 5;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float startLifetime { get => system.startLifetime; set => system.startLifetime = value; }
        }
    }

    public class Animator : Behaviour
    {
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }

        /// <summary>Whether the segment from one point to another passes through this box.</summary>
        internal bool Crosses(Vector3 from, Vector3 to)
        {
            Vector3 c = transform.position;
            float enter = 0, leave = 1;
            float[] start = { from.x, from.y, from.z }, delta = { to.x - from.x, to.y - from.y, to.z - from.z };
            float[] low = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 }, high = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(delta[i]) < 1e-6f)
                {
                    if (start[i] < low[i] || start[i] > high[i]) return false;
                    continue;
                }
                float t1 = (low[i] - start[i]) / delta[i], t2 = (high[i] - start[i]) / delta[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                leave = Math.Min(leave, Math.Max(t1, t2));
            }
            return enter <= leave;
        }
    }

    public class Material : Object { }

    public struct Color { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        /// <summary>Clamped to 0..1.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loaded at the start of the next frame, as the engine does.</summary>
        public static void LoadScene(int sceneBuildIndex) => Host.PendingScene = sceneBuildIndex;
    }
}
