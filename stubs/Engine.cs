// Stand-in for Unity's player: the scene list of the build, scene loading and the frame loop that sends the
// scripts their messages. The host registers the scenes, starts one, presses keys and GUI buttons and runs frames.
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class Engine
    {
        static List<(string name, Action build)> scenes = new List<(string, Action)>();
        static (int index, AsyncOperation operation)? pending;
        static KeyCode? pressed;
        static string clicked;
        static bool loading;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<string> labels = new List<string>();
        internal static int index = -1;
        internal static double time;
        internal static KeyCode? key;
        internal static string click;
        public static bool quit;
        public static int Loads { get; private set; }

        public static IReadOnlyList<GameObject> Objects => objects;
        public static IReadOnlyList<string> Labels => labels;
        internal static string SceneName => index < 0 ? null : scenes[index].name;

        // The scenes in build order.
        public static void Register(params (string name, Action build)[] list) => scenes = list.ToList();

        public static bool Start(string scene, string prefsFile)
        {
            Time.timeScale = 1;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            quit = false;
            pressed = null;
            clicked = null;
            invokes.Clear();
            PlayerPrefs.Open(prefsFile);
            if (Load(scene) == null) return false;
            Switch();
            return true;
        }

        public static void Press(KeyCode keyCode) => pressed = keyCode;
        public static void Click(string label) => clicked = label;

        internal static AsyncOperation Load(string name) => Load(scenes.FindIndex(s => s.name == name), name);

        internal static AsyncOperation Load(int i, string name)
        {
            if (i < 0 || i >= scenes.Count)
            {
                Console.WriteLine("no scene: " + name);
                return null;
            }
            pending = (i, new AsyncOperation());
            return pending.Value.operation;
        }

        // Objects the host destroyed between frames go first; those destroyed during the frame go at its end.
        public static void Frame(float seconds)
        {
            Sweep();
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            (key, click, pressed, clicked) = (pressed, clicked, null, null);
            foreach (var b in Live<MonoBehaviour>().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            // FixedUpdate is sent exactly once per frame, just before Update, whereas Unity sends
            // it on a fixed time step, zero or more times a frame.
            Send("FixedUpdate");
            Send("Update");
            foreach (var i in invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(i);
                if (i.target) Send(i.target, i.method);
            }
            foreach (var agent in Live<NavMeshAgent>()) agent.Move();
            Send("LateUpdate");
            labels.Clear();
            Send("OnGUI");
            Sweep();
            if (pending != null) Switch();
            (key, click) = (null, null);
        }

        static void Switch()
        {
            var (i, operation) = pending.Value;
            pending = null;
            Remove(objects.ToList());
            index = i;
            loading = true;
            scenes[i].build();
            loading = false;
            labels.Clear();
            foreach (var g in objects.ToList()) Wake(g, false);
            foreach (var g in objects.ToList()) Wake(g, true);
            operation.progress = 1;
            Loads++;
        }

        // Awake the first time the object is active, then OnEnable or OnDisable as the component goes live or not.
        internal static void Wake(GameObject g, bool enable)
        {
            if (loading) return;
            foreach (var b in g.GetComponents<MonoBehaviour>())
            {
                if (g.activeInHierarchy && !b.awake)
                {
                    b.awake = true;
                    Send(b, "Awake");
                }
                if (enable && b.live != (b.enabled && g.activeInHierarchy))
                {
                    b.live = !b.live;
                    Send(b, b.live ? "OnEnable" : "OnDisable");
                }
            }
        }

        internal static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(objects.Where(o => ReferenceEquals(o.transform.parent, g.transform)).ToList().SelectMany(Tree));

        static void Sweep()
        {
            var list = doomed.ToList();
            doomed.Clear();
            Remove(list);
        }

        /// <summary>
        /// Objects are only marked destroyed and dropped from the list; no OnDisable or OnDestroy
        /// is sent, unlike Unity, which sends both to the scripts of a destroyed object, on scene
        /// changes too.
        /// </summary>
        static void Remove(List<GameObject> list)
        {
            foreach (var g in list.SelectMany(Tree).ToList())
            {
                g.destroyed = g.transform.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
                objects.Remove(g);
            }
        }

        static IEnumerable<T> Live<T>() where T : Behaviour =>
            objects.ToList().SelectMany(g => g.GetComponents<T>()).Where(b => b.enabled && b.gameObject.activeInHierarchy);

        static void Send(string message)
        {
            foreach (var b in Live<MonoBehaviour>()) Send(b, message);
        }

        // Messages are found by name, private ones too, as Unity does.
        static void Send(MonoBehaviour b, string message)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error in " + b.GetType().Name + "." + message + ": " + e.InnerException.Message);
            }
        }
    }
}
