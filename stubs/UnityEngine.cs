// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the types and members that the
// game's scripts call, plus what the example host needs to build a scene. Scenes, frames and messages are
// run by Engine (Engine.cs); there is no renderer, no physics, no path finding and no sound device.
using System.Globalization;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            // Only GameObjects are queued; a component passed here stays in place, whereas Unity
            // removes that component.
            if (obj is GameObject g) Engine.doomed.Add(g);
        }

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a || b ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        public AudioSource audio => GetComponent<AudioSource>();

        public void SetActive(bool value)
        {
            activeSelf = value;
            foreach (var g in Engine.Tree(this).ToList()) Engine.Wake(g, true);
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Wake(this, true);
            return c;
        }

        /// <summary>
        /// Matches the whole name only; Unity also accepts a path such as "Parent/Child".
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => GetComponent<AudioSource>();
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set { on = value; Engine.Wake(gameObject, true); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, live, started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));
        public static void print(object message) => Console.WriteLine("log: " + message);
    }

    public class Transform : Component
    {
        const float Degrees = 180 / MathF.PI;
        public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// Positions are world positions that do not follow the parent: moving a parent leaves its
        /// children where they were, unlike Unity.
        /// </summary>
        public Transform parent;

        public Vector3 forward
        {
            get
            {
                float x = eulerAngles.x / Degrees, y = eulerAngles.y / Degrees;
                return new Vector3(MathF.Sin(y) * MathF.Cos(x), -MathF.Sin(x), MathF.Cos(y) * MathF.Cos(x));
            }
        }

        public void Rotate(float x, float y, float z) => eulerAngles = Wrap(eulerAngles + new Vector3(x, y, z));

        public void LookAt(Transform target)
        {
            var d = (target.position - position).normalized;
            eulerAngles = Wrap(new Vector3(-MathF.Asin(d.y) * Degrees, MathF.Atan2(d.x, d.z) * Degrees, 0));
        }

        static Vector3 Wrap(Vector3 v) => new Vector3((v.x % 360 + 360) % 360, (v.y % 360 + 360) % 360, (v.z % 360 + 360) % 360);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720, whereas Unity reports the real window or device size.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    public static class GUI
    {
        /// <summary>
        /// The position is ignored; the button reports a click when the label the host clicked
        /// equals its text.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Engine.labels.Add(text);
            return Engine.click == text;
        }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            // Each change is written to the file at once, whereas Unity writes on PlayerPrefs.Save
            // or on quitting.
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }

        // The host names the file that keeps them; with none they stay in memory.
        internal static void Open(string path)
        {
            file = path;
            if (path == null) return;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var pair = line.Split('=');
                values[pair[0]] = int.Parse(pair[1]);
            }
        }
    }

    public static class Application
    {
        public static int loadedLevel => Engine.index;
        public static string loadedLevelName => Engine.SceneName;
        public static void LoadLevel(string name) => Engine.Load(name);
        public static void LoadLevel(int index) => Engine.Load(index, index.ToString());
        public static AsyncOperation LoadLevelAsync(string levelName) => Engine.Load(levelName);
        public static void Quit() => Engine.quit = true;
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// Prints the clip's name instead of playing it, and the position is ignored.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound: " + clip.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3? target;
        bool stopped;

        public Vector3 destination
        {
            get { return target ?? transform.position; }
            set { target = value; }
        }

        /// <summary>
        /// The argument is ignored; the agent just stops moving until Resume.
        /// </summary>
        public void Stop(bool stopUpdates) => stopped = true;
        public void Resume() => stopped = false;

        // Straight toward the destination, no path finding.
        internal void Move()
        {
            if (stopped || target == null) return;
            var way = target.Value - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? target.Value : transform.position + way.normalized * step;
        }
    }

    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }
}
