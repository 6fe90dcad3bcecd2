// Stand-in for the Unity engine's player loop: scene loading, the frame loop with a fixed step,
// coroutines, deferred Destroy and the messages (Awake, Start, Update, OnCollisionEnter...) that it
// sends to behaviours by name. The host program registers the scenes and drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The fixed step: 50 frames a second of game time.</summary>
        public const float Step = 0.02f;

        /// <summary>Called each frame after FixedUpdate, for the host's contacts.</summary>
        public static Action physics;
        public static bool quit;
        public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<GameObject> destroyQueue = new List<GameObject>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static int sceneIndex;
        internal static string sceneName;
        internal static double time;
        internal static System.Random random = new System.Random();

        static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        static object pendingScene;
        static bool loading;
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Ends every object and forgets scenes, resources and preferences.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            coroutines.Clear();
            destroyQueue.Clear();
            scenes.Clear();
            resources.Clear();
            keysDown.Clear();
            keysPressed.Clear();
            pendingScene = null;
            physics = null;
            quit = false;
            time = 0;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
        }

        /// <summary>Registers a scene under the next build index, with the method that builds it.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>A blank object kept out of the scene, for Resources and prefab fields.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            objects.Remove(go);
            return go;
        }

        public static List<GameObject> Roots()
        {
            return objects.FindAll(go => (object)go.transform.parent == null);
        }

        public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

        /// <summary>The key is down during the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            keysPressed.Add(key);
        }

        /// <summary>Sends a message to every behaviour of an object, as the engine does.</summary>
        public static void Send(GameObject go, string message, object argument)
        {
            if (go)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour) Call((MonoBehaviour)c, message, argument);
        }

        public static void Frame()
        {
            keysDown = keysPressed;
            keysPressed = new HashSet<KeyCode>();
            // deltaTime is always Step times timeScale here, unlike Unity, where it is the
            // measured length of the frame.
            Time.deltaTime = Step * Time.timeScale;
            time += Time.deltaTime;

            MonoBehaviour[] live = behaviours.ToArray();
            foreach (MonoBehaviour b in live)
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            // FixedUpdate runs exactly once per frame here, even when timeScale is 0. Unity runs
            // it zero or more times per frame by elapsed time, and not at all while time is
            // stopped.
            Pass(live, "FixedUpdate");
            if (physics != null) physics();
            Pass(live, "Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (time >= c.resumeAt - 1e-4 && !Advance(c)) coroutines.Remove(c);
            }
            Pass(live, "LateUpdate");

            // End of frame: Destroy, then a requested scene load, whose Awake calls may destroy more.
            while (destroyQueue.Count > 0 || pendingScene != null)
            {
                GameObject[] doomed = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (GameObject go in doomed) DestroyNow(go);
                if (pendingScene != null)
                {
                    object scene = pendingScene;
                    pendingScene = null;
                    LoadNow(scene);
                }
            }
        }

        internal static void LoadScene(object scene)
        {
            pendingScene = scene;
        }

        static void LoadNow(object scene)
        {
            int index = scene is int ? (int)scene : scenes.FindIndex(s => s.Key == (string)scene);
            if (index < 0 || index >= scenes.Count)
            {
                Console.WriteLine("scene " + scene + " is not in the build");
                return;
            }
            foreach (GameObject go in objects.ToArray())
                if ((object)go.transform.parent == null && !go.keep) DestroyNow(go);
            sceneIndex = index;
            sceneName = scenes[index].Key;
            Console.WriteLine("scene: " + sceneName + " (" + index + ")");
            loading = true;
            try { scenes[index].Value(); }
            finally { loading = false; }
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour && !((MonoBehaviour)c).awakened) Wake((MonoBehaviour)c);
        }

        static bool Runs(MonoBehaviour b)
        {
            return b.enabled && b.awakened && b.gameObject.activeInHierarchy;
        }

        static void Pass(MonoBehaviour[] live, string message)
        {
            foreach (MonoBehaviour b in live)
                if (Runs(b) && b.started) Call(b, message, null);
        }

        static void Wake(MonoBehaviour b)
        {
            b.awakened = true;
            Call(b, "Awake", null);
            if (b.enabled) Call(b, "OnEnable", null);
        }

        /// <summary>An object became active: Awake once, then OnEnable, through its active children.</summary>
        internal static void Activate(GameObject go)
        {
            if (loading || !objects.Contains(go)) return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null) continue;
                if (!b.awakened) Wake(b);
                else if (b.enabled) Call(b, "OnEnable", null);
            }
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf) Activate(child.gameObject);
        }

        internal static void AddBehaviour(MonoBehaviour b)
        {
            behaviours.Add(b);
            if (!loading && b.gameObject.activeInHierarchy && objects.Contains(b.gameObject)) Wake(b);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            // A clone with a parent keeps the original's name here, while Unity's Instantiate adds
            // "(Clone)" with or without a parent.
            GameObject go = new GameObject((object)parent == null ? original.name + "(Clone)" : original.name);
            go.tag = original.tag;
            go.active = original.active;
            go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.eulerAngles = original.transform.eulerAngles;
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component copy = c.Copy();
                copy.gameObject = go;
                go.components.Add(copy);
                MonoBehaviour b = copy as MonoBehaviour;
                if (b != null)
                {
                    b.awakened = b.started = false;
                    behaviours.Add(b);
                }
            }
            foreach (Transform child in original.transform) Clone(child.gameObject, go.transform);
            if ((object)parent == null && go.activeInHierarchy) Activate(go);
            return go;
        }

        /// <summary>
        /// Sends no OnDisable or OnDestroy here, unlike Unity, which calls them on a destroyed
        /// object's behaviours.
        /// </summary>
        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform) DestroyNow(child.gameObject);
            Transform parent = go.transform.parent;
            if ((object)parent != null) parent.children.Remove(go.transform);
            objects.Remove(go);
            behaviours.RemoveAll(b => ReferenceEquals(b.gameObject, go));
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
        }

        /// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
        internal static bool Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            // WaitForSeconds waits game time; anything else waits one frame.
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = time + (wait != null ? wait.seconds : 0.001);
            return true;
        }

        static void Call(MonoBehaviour b, string message, object argument)
        {
            string key = b.GetType().FullName + "." + message;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        /// <summary>A script's exception is logged and the frame goes on, as in the engine.</summary>
        static void Report(Exception e)
        {
            Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
    }
}
