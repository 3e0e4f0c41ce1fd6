// Stand-in for the Unity engine's value types, input, logging, saved preferences and scene loading
// (the host, not rebuilt). Input's Set calls are the host's part: they stand for a player's device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => default;
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float f) => new Vector2(a.x * f, a.y * f);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => default;
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => MathF.Sqrt(Dot(this, this));
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public static Vector3 operator *(float f, Vector3 a) => a * f;
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color red => new Color { r = 1, a = 1 };
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public enum KeyCode { C, LeftShift, Escape }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => down.Contains(key);
        // True in the step that follows the key's release.
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        /// <summary>
        /// Returns the set value as it is, whereas Unity's GetAxis eases keyboard axes toward their
        /// target over several frames.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed) down.Add(key);
            else if (down.Remove(key)) up.Add(key);
        }

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        internal static void EndStep() => up.Clear();
        internal static void Clear() { down.Clear(); up.Clear(); axes.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine(message);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> saved = new Dictionary<string, string>();
        public static void SetString(string key, string value) => saved[key] = value;
        public static string GetString(string key) => saved.TryGetValue(key, out var v) ? v : "";
        /// <summary>
        /// Does nothing: values live only in memory, and Host.Reset clears them.
        /// </summary>
        public static void Save() { }
        internal static void Clear() => saved.Clear();
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static Scene active;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            // Only records the name and logs it. Unity loads the scene on the next frame and
            // destroys the current scene's objects, which here stay in the world.
            active.name = sceneName;
            Debug.Log("Scene loaded: " + sceneName);
        }
    }
}
