// Stand-in for the Unity engine: values, time, input, physics bodies, sound, animation, the
// application, the prefs file, web requests and the phone's system (AndroidJavaClass).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a - b).x * (a - b).x + (a - b).y * (a - b).y);
        public static bool operator ==(Vector2 a, Vector2 b) => (a - b).x * (a - b).x + (a - b).y * (a - b).y < 1e-10f;
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override bool Equals(object o) => o is Vector2 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
        }
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Random
    {
        public static System.Random source = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time => (float)Engine.clock;
    }

    public enum KeyCode { Escape }

    /// <summary>The player's input, set by the host for the next frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static bool mouseUp;
        public static Vector3 mousePosition;
        public static void PressKey(KeyCode key) => keys.Add(key);
        public static void ReleaseMouse() => mouseUp = true;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButtonUp(int button) => mouseUp;
        internal static void Clear() { keys.Clear(); mouseUp = false; }
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static ScreenOrientation orientation;
    }

    public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main => Engine.objects.FirstOrDefault(g => g.tag == "MainCamera")?.GetComponent<Camera>();
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isEditor => false;
        public static string LastURL;
        public static void Quit() => Engine.QuitRequested = true;
        public static void OpenURL(string url)
        {
            LastURL = url;
            Console.WriteLine("open " + url);
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier =>
            Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName))).ToLowerInvariant();
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer;
    }

    /// <summary>Prefs kept in playerprefs.json in the working directory, so they last between runs.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.GetFullPath("playerprefs.json");
        static Dictionary<string, string> prefs = File.Exists(file)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        static string Get(string key, string kind) => prefs.TryGetValue(key, out var v) && v.StartsWith(kind) ? v.Substring(2) : null;
        static void Set(string key, string value)
        {
            prefs[key] = value;
            File.WriteAllText(file, JsonSerializer.Serialize(prefs));
        }
        public static int GetInt(string key, int def = 0) => Get(key, "i:") is string v ? int.Parse(v) : def;
        public static float GetFloat(string key, float def = 0) =>
            Get(key, "f:") is string v ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : def;
        public static string GetString(string key, string def = "") => Get(key, "s:") ?? def;
        public static void SetInt(string key, int value) => Set(key, "i:" + value);
        public static void SetFloat(string key, float value) => Set(key, "f:" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "s:" + value);
        public static void DeleteAll()
        {
            prefs.Clear();
            File.Delete(file);
        }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class WaitForSeconds : CustomYieldInstruction
    {
        readonly double end;
        public WaitForSeconds(float seconds) { end = Engine.clock + seconds; }
        public override bool keepWaiting => Engine.clock < end - 1e-6;
    }

    public class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> done;
        public WaitUntil(Func<bool> predicate) { done = predicate; }
        public override bool keepWaiting => !done();
    }

    /// <summary>A web request: a real HTTP GET, sent to WWW_SERVER (path and query kept) where that is set.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public readonly string url;
        public string text = "";
        public WWW(string url)
        {
            var uri = new Uri(url);
            string server = Environment.GetEnvironmentVariable("WWW_SERVER");
            this.url = string.IsNullOrEmpty(server) ? url : server.TrimEnd('/') + uri.PathAndQuery;
            try { text = client.GetStringAsync(this.url).Result; }
            catch (Exception) { }
        }
        public override bool keepWaiting => false;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class CircleCollider2D : Collider2D { }

    public class AudioSource : Behaviour
    {
        /// <summary>How long a play lasts, as a clip's length would.</summary>
        public float length = 1;
        double until = -1;
        public bool isPlaying => Engine.clock < until;
        public void Play() { Check(); until = Engine.clock + length; }
        public void Stop() => until = -1;
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => state == name;
    }

    public class Animator : Behaviour
    {
        public string state;
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void Play(string stateName) => state = stateName;
        public void SetBool(string name, bool value) => bools[name] = value;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { state = state };
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    /// <summary>The phone's system: keeps an intent's action, type and extras; startActivity prints the share sheet.</summary>
    public class AndroidJavaObject
    {
        public readonly string className;
        public readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        public AndroidJavaObject(string className) { this.className = className; }
        public T Call<T>(string method, params object[] args)
        {
            if (method.StartsWith("set")) fields[method.Substring(3)] = args[0];
            else if (method == "putExtra") fields[(string)args[0]] = args[1];
            return (T)(object)this;
        }
        public void Call(string method, params object[] args)
        {
            if (method == "startActivity" && args[0] is AndroidJavaObject chooser)
            {
                var intent = (AndroidJavaObject)chooser.fields["intent"];
                Console.WriteLine("share sheet \"" + chooser.fields["title"] + "\": " + string.Join(", ", intent.fields.Select(f => f.Key + "=" + f.Value)));
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public T GetStatic<T>(string field) =>
            (T)(field == "currentActivity" ? new AndroidJavaObject("Activity") : (object)("android.intent." + field.Split('_')[0].ToLower() + "." + field.Substring(field.IndexOf('_') + 1)));
        public T CallStatic<T>(string method, params object[] args)
        {
            var chooser = new AndroidJavaObject(className);
            chooser.fields["intent"] = args[0];
            chooser.fields["title"] = args[1];
            return (T)(object)chooser;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene, buildIndex = Engine.Scenes.IndexOf(Engine.ActiveScene) };
        internal static void Raise(Scene scene) => sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ToList().ForEach(l => l());
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Placeholder: butoonsore.cs names this namespace and uses nothing in it.</summary>
    public class EventSystem { }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Placeholder for the ad service: Lock_level.cs names this namespace and uses nothing in it.</summary>
    public static class Advertisement { }
}
