// Stand-in for the Unity engine: time, input, settings, chance, the log, bodies, colliders, animators and
// scene loading. Nothing is simulated or drawn: each records what it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// The device: whoever plays the game sets its tilt and axes.
    /// </summary>
    public static class Input
    {
        public static Vector3 acceleration;
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }

    /// <summary>
    /// Kept in memory for as long as the program runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key) => floats.GetValueOrDefault(key);

        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// From minInclusive up to maxExclusive, which is left out.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Rigidbody : Component
    {
        public Vector3 force;

        public void AddForce(Vector3 force) => this.force += force;
    }

    /// <summary>
    /// A sphere of this radius about its object.
    /// </summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class Animator : Component
    {
        public string state;

        public void Play(string stateName) => state = stateName;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The build index or name of the scene last asked for.
        /// </summary>
        public static object requested;

        public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;

        public static void LoadScene(string sceneName) => requested = sceneName;
    }
}
