// Stand-in for the Unity engine, not Unity itself: the values, services and attributes that src/ calls.
// No rendering, physics, sound or input device: what they would do is kept so that it can be read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => this * (1 / magnitude);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * (float)random.NextDouble();
        public static int Range(int minInclusive, int maxExclusive) => minInclusive + (int)((maxExclusive - minInclusive) * random.NextDouble());
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Kept on disk as Unity does: read from a file at first use, written by Save.</summary>
    public static class PlayerPrefs
    {
        record Store(Dictionary<string, int> Ints, Dictionary<string, float> Floats, Dictionary<string, string> Strings);

        static readonly string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game", "PlayerPrefs.json");
        static readonly Store store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store(new(), new(), new());

        public static int GetInt(string key) => store.Ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => store.Ints[key] = value;
        public static float GetFloat(string key) => store.Floats.GetValueOrDefault(key);
        public static void SetFloat(string key, float value) => store.Floats[key] = value;
        public static string GetString(string key) => store.Strings.GetValueOrDefault(key, string.Empty);
        public static void SetString(string key, string value) => store.Strings[key] = value;

        public static void DeleteAll()
        {
            store.Ints.Clear();
            store.Floats.Clear();
            store.Strings.Clear();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonSerializer.Serialize(store));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>No browser here: the URL asked for is logged and kept, and so is a request to quit.</summary>
    public static class Application
    {
        public static string openedURL { get; private set; }
        public static bool quitRequested { get; private set; }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
            openedURL = url;
        }

        public static void Quit()
        {
            Debug.Log("Quit");
            quitRequested = true;
        }
    }

    /// <summary>No keyboard or gamepad here: an axis reads 0 until the host sets it.</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    }

    public static class RectTransformUtility
    {
        /// <summary>For a screen-space canvas: the screen point less the rect's position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }

    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Camera : Component { }
    public class Collider : Component { }

    /// <summary>No sound here: Play only marks the source as playing its clip.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>No physics is simulated: a force is added to the velocity, which can be read back.</summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public void AddForce(Vector3 force) => velocity = velocity + force;
    }

    public class Collision
    {
        public Collision(Collider collider) => this.collider = collider;
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}
