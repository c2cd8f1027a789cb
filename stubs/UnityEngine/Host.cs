// Part of the plain stand-in for Unity's engine (see Object.cs): the host's side. It lays out the
// scenes that the host registers, runs frames at a fixed step (Awake, Start, taps, Update,
// coroutines and Invoke on scaled time, triggers, end-of-frame destroys and loads) and prints what
// a player would see or hear happen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float Step = 1f / 60f;
        public static readonly List<string> Printed = new List<string>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> toDestroy = new List<GameObject>();
        static readonly List<string> sceneNames = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<(float at, Action action)> timers = new List<(float, Action)>();
        static readonly List<(MonoBehaviour owner, IEnumerator body)> routines = new List<(MonoBehaviour, IEnumerator)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static object levelToLoad;
        internal static float time;
        internal static bool mouseDown;
        internal static Vector3 mousePosition;

        // The active objects of the scene.
        public static List<GameObject> Objects
        {
            get { return objects.Where(g => g.activeInHierarchy).ToList(); }
        }

        public static void Scene(string name, Action build)
        {
            if (!builders.ContainsKey(name))
                sceneNames.Add(name);
            builders[name] = build;
        }

        // A new run: every object of the last one is gone, and the scene is laid out.
        public static void Start(string scene)
        {
            objects.ForEach(Gone);
            objects.Clear();
            timers.Clear();
            routines.Clear();
            toDestroy.Clear();
            PlayerPrefs.values.Clear();
            AudioListener.volume = 1;
            Time.timeScale = 1;
            time = 0;
            Printed.Clear();
            Load(scene);
        }

        // Takes an object and its children out of the scene: it runs only once instantiated.
        public static GameObject Prefab(GameObject gameObject)
        {
            gameObject.prefab = true;
            objects.Remove(gameObject);
            foreach (Transform child in gameObject.transform)
                Prefab(child.gameObject);
            return gameObject;
        }

        public static void After(float seconds, Action action)
        {
            timers.Add((time + seconds, action));
        }

        public static void Print(string line)
        {
            Console.WriteLine(line);
            Printed.Add(line);
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Step); i++)
                Frame();
        }

        // A player's tap at a screen point: one frame in which the mouse button goes down.
        public static void Tap(float x, float y)
        {
            mousePosition = new Vector3(x, y);
            mouseDown = true;
            Frame();
            mouseDown = false;
        }

        public static void Frame()
        {
            objects.ToList().ForEach(Wake);
            foreach (MonoBehaviour script in Live().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            if (mouseDown)
            {
                Vector3 point = Camera.Map(mousePosition);
                // Unlike Unity, which casts a ray from the camera against the colliders, this stub
                // treats each collider as a circle and sends OnMouseDown to the one whose centre
                // is nearest the tapped point within its radius, with z ignored.
                Collider2D hit = Colliders().Where(c => Gap(c, point) <= c.radius).OrderBy(c => Gap(c, point)).FirstOrDefault();
                if (hit != null)
                    hit.gameObject.SendMessage("OnMouseDown");
            }
            foreach (MonoBehaviour script in Live().Where(s => s.started))
                Call(script, "Update", null);
            time += Time.deltaTime;
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner.destroyed && routine.body.Current is WaitForSeconds wait && wait.until > time)
                    continue;
                if (routine.owner.destroyed || !Advance(routine.body))
                    routines.Remove(routine);
            }
            foreach (var timer in timers.Where(t => t.at <= time).ToList())
            {
                timers.Remove(timer);
                timer.action();
            }
            Triggers();
            toDestroy.ToList().ForEach(Remove);
            toDestroy.Clear();
            if (levelToLoad != null)
            {
                object level = levelToLoad;
                levelToLoad = null;
                Load(level);
            }
        }

        static void Load(object level)
        {
            string name = level as string ?? sceneNames[(int)level];
            foreach (GameObject root in objects.Where(g => g.transform.parent == null && !g.kept).ToList())
                Remove(root);
            Application.loadedLevelName = name;
            Print("level loaded: " + name);
            builders[name]();
        }

        // Awake for each script of an active object that has not had it, children too.
        internal static void Wake(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy || gameObject.prefab)
                return;
            foreach (MonoBehaviour script in gameObject.Scripts().Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake", null);
            }
            foreach (Transform child in gameObject.transform)
                Wake(child.gameObject);
        }

        static List<MonoBehaviour> Live()
        {
            return Objects.SelectMany(g => g.Scripts()).Where(s => s.enabled && s.awoken).ToList();
        }

        static List<Collider2D> Colliders()
        {
            return Objects.Select(g => g.GetComponent<Collider2D>()).Where(c => c != null).ToList();
        }

        static float Gap(Collider2D collider, Vector3 point)
        {
            Vector3 position = collider.transform.position;
            return Vector3.Distance(new Vector3(position.x, position.y), new Vector3(point.x, point.y));
        }

        // OnTriggerEnter2D on the first frame that two colliders overlap, OnTriggerStay2D after.
        static void Triggers()
        {
            List<Collider2D> colliders = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Unlike Unity, which sends trigger messages only when a collider is set as a
                    // trigger and a Rigidbody2D is involved, this stub sends them for any two
                    // overlapping colliders, with each treated as a circle of its radius.
                    if (Gap(a, b.transform.position) >= a.radius + b.radius)
                        continue;
                    now.Add((a, b));
                    string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    a.gameObject.SendMessage(message, b);
                    b.gameObject.SendMessage(message, a);
                }
            // Unlike Unity, which sends OnTriggerExit2D when two colliders part, this stub drops
            // the pair without any message.
            touching = now;
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            if (Advance(body))
                routines.Add((owner, body));
        }

        static bool Advance(IEnumerator body)
        {
            try
            {
                return body.MoveNext();
            }
            catch (Exception e)
            {
                Print("exception: " + e);
                return false;
            }
        }

        // OnDestroy for what had woken, children first; the object then compares equal to null.
        static void Remove(GameObject gameObject)
        {
            if (gameObject.destroyed)
                return;
            foreach (Transform child in gameObject.transform)
                Remove(child.gameObject);
            foreach (MonoBehaviour script in gameObject.Scripts().Where(s => s.awoken))
                Call(script, "OnDestroy", null);
            gameObject.transform.parent = null;
            objects.Remove(gameObject);
            Gone(gameObject);
        }

        static void Gone(GameObject gameObject)
        {
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
        }

        // Calls a message by name, private methods and those of base classes too; a method that
        // returns an IEnumerator runs as a coroutine. An exception is printed, as Unity logs it.
        internal static void Call(MonoBehaviour script, string name, object value)
        {
            for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (method == null)
                    continue;
                try
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    object[] arguments = parameters.Length == 0 ? null : new[] { parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType) };
                    if (method.Invoke(script, arguments) is IEnumerator routine)
                        script.StartCoroutine(routine);
                }
                catch (Exception e)
                {
                    Print("exception: " + (e.InnerException ?? e));
                }
                return;
            }
        }
    }
}
