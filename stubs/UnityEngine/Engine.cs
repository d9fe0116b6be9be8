// Stand-in for Unity's player loop (UnityEngine): the host surface that loads scenes, steps frames, feeds input and reads the GUI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static TextWriter log;
        internal static string pendingLoad, click;
        internal static int frame;
        internal static double now;
        internal static List<string> drawing = new List<string>();

        public static TextWriter Log { get => log ?? Console.Out; set => log = value; }
        public static void Write(string line) => Log.WriteLine(line);

        public static readonly float FrameTime = 1 / 30f;
        public static string CurrentScene { get; private set; }
        public static bool SceneStarted { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static IEnumerable<GameObject> Objects => objects.ToArray();
        public static IList<string> GuiControls { get; private set; } = new List<string>();

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        public static void LoadScene(string name)
        {
            foreach (var g in objects.ToArray())
                if (g.transform.parent == null && !g.keepOnLoad) DestroyNow(g);
            CurrentScene = name;
            SceneStarted = false;
            Write("Scene: " + name);
            if (scenes.TryGetValue(name, out var build)) build();
        }

        /// <summary>
        /// Unlike Unity, where deltaTime is the measured frame time and OnGUI can run several times
        /// a frame for layout and repaint events, each step advances a fixed FrameTime scaled by
        /// timeScale and calls OnGUI only once, then applies queued destroys and any LoadLevel
        /// request.
        /// </summary>
        public static void Step()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            now += Time.deltaTime;
            Input.NextFrame();
            foreach (var b in Running())
                if (!b.started && Runs(b)) { b.started = true; Send(b, "Start"); }
            foreach (var b in Running())
                if (b.started && Runs(b)) Send(b, "Update");
            foreach (var c in coroutines.ToArray())
                if (!c.owner || (frame >= c.frame && now >= c.at - 1e-5 && !Resume(c))) coroutines.Remove(c);
            drawing = new List<string>();
            foreach (var b in Running())
                if (b.started && Runs(b)) Send(b, "OnGUI");
            GuiControls = drawing;
            click = null;
            while (doomed.Count > 0)
            {
                var list = doomed.ToArray();
                doomed.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            SceneStarted = true;
            if (pendingLoad != null)
            {
                var name = pendingLoad;
                pendingLoad = null;
                LoadScene(name);
            }
        }

        public static void Advance(float seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / FrameTime - 1e-3); i > 0; i--) Step();
        }

        public static void Reset()
        {
            foreach (var g in objects)
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
            }
            objects.Clear();
            doomed.Clear();
            coroutines.Clear();
            pendingLoad = click = null;
            CurrentScene = null;
            QuitRequested = false;
            frame = 0;
            now = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.Clear();
            GuiControls = drawing = new List<string>();
            PlayerPrefs.Reload();
        }

        public static void SetMousePosition(Vector3 screenPoint) => Input.mousePosition = screenPoint;
        public static void PressKey(KeyCode key) => Input.Press(key);

        public static void Focus(bool hasFocus)
        {
            foreach (var b in Behaviours())
                if (!b.destroyed) Send(b, "OnApplicationFocus", hasFocus);
        }

        public static void Click(string text) => click = text;

        public static void SetScreen(int width, int height, float dpi)
        {
            Screen.width = width;
            Screen.height = height;
            Screen.dpi = dpi;
        }

        static MonoBehaviour[] Behaviours() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();

        static MonoBehaviour[] Running() => Behaviours().Where(b => b.enabled).ToArray();

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        internal static void Wake(MonoBehaviour b)
        {
            Send(b, "Awake");
            b.awoken = true;
            if (b.enabled) Send(b, "OnEnable");
        }

        internal static MethodInfo Method(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(flags).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc);
            return methods[(type, name)] = m;
        }

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var m = Method(b.GetType(), message, args.Length);
            if (m == null) return;
            // A message method that returns IEnumerator, such as a coroutine Start, only builds
            // its iterator here and none of its body runs, while Unity starts it as a coroutine.
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        public static void LogException(Exception e) =>
            Write("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Split(" in ")[0].Trim());

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            if (Resume(c)) coroutines.Add(c);
            return c;
        }

        static bool Resume(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                LogException(e);
                return false;
            }
            c.frame = frame + 1;
            c.at = c.routine.Current is WaitForSeconds w ? now + w.seconds : 0;
            return true;
        }

        internal static void MarkDestroyed(Object obj)
        {
            if (obj) doomed.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (var child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (var c in g.components.ToArray())
                    if (!(c is Transform)) DestroyNow(c);
                g.transform.parent = null;
                g.transform.destroyed = g.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c)
            {
                if (c is Transform) return;
                if (c is MonoBehaviour b && b.awoken)
                {
                    if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnDisable");
                    Send(b, "OnDestroy");
                }
                c.gameObject?.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        /// <summary>
        /// A target below the root marks its root here, whereas Unity warns that DontDestroyOnLoad
        /// only works for root objects and does not apply it.
        /// </summary>
        internal static void KeepOnLoad(Object target)
        {
            var g = target as GameObject ?? (target as Component)?.gameObject;
            while (g?.transform.parent != null) g = g.transform.parent.gameObject;
            if (g != null) g.keepOnLoad = true;
        }

        internal static Object FindObjectOfType(Type type) =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
    }
}
