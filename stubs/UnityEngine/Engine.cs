// Stand-in for the game engine's player loop (not the engine itself): scene loading, the
// Awake/Start/FixedUpdate/Update calls, the 2D trigger step, coroutines, invokes and destroys, at
// 50 frames a second of game time. The members marked "for the start and the tests" are the
// stand-in's own: the engine's scene files and input are not here, so the start drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public double due;
            public long frame;
            public bool done;
        }

        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
            public bool done;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int? sceneToLoad;
        static KeyCode? keyNextFrame;
        static long frame;

        internal static double time;
        internal static KeyCode? heldKey;
        internal static int loadedLevel;

        /// <summary>The scene's objects in creation order (for the start and the tests).</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(g => !g.destroyed).ToList();

        /// <summary>Set by Application.Quit (for the start and the tests).</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Exceptions the scripts threw; each was printed and the loop went on.</summary>
        public static List<Exception> Errors { get; } = new List<Exception>();

        internal static void Register(GameObject g)
        {
            g.inScene = true;
            objects.Add(g);
        }

        internal static void LeaveScene(GameObject g)
        {
            g.inScene = false;
            objects.Remove(g);
        }

        internal static void LoadLevel(int index) => sceneToLoad = index;

        // ---- for the start and the tests ----

        public static void RegisterScene(int index, Action builder) => scenes[index] = builder;

        public static void LoadFirstScene() => Load(0);

        public static void HoldKey(KeyCode key) => keyNextFrame = key;

        /// <summary>Runs whole frames until that much game time has passed.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !QuitRequested; i--) Frame();
        }

        /// <summary>Clicks the first active button of that name; says why not, or null when it clicked.</summary>
        public static string Click(string name)
        {
            var target = Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy && g.GetComponent<Button>() != null);
            if (target == null) return "no active button " + name;
            var button = target.GetComponent<Button>();
            if (!button.interactable) return name + " is not interactable";
            var cover = CoveredBy(target);
            if (cover != null) return name + " is covered by " + cover.name;
            EventSystem.current.SetSelectedGameObject(target);
            Call(() => button.onClick.Invoke());
            return null;
        }

        /// <summary>
        /// The active canvas drawn over g, which takes the clicks aimed at it: a canvas covers its
        /// earlier siblings with their children, and a top-level one the top-level objects created
        /// before it.
        /// </summary>
        static GameObject CoveredBy(GameObject g)
        {
            for (var t = g.transform; t != null; t = t.parent)
            {
                var siblings = t.parent != null ? t.parent.children.Select(c => c.gameObject) : Objects.Where(o => o.transform.parent == null);
                var cover = siblings.SkipWhile(o => o != t.gameObject).Skip(1)
                    .FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<Canvas>() != null);
                if (cover != null) return cover;
            }
            return null;
        }

        public static void Reset()
        {
            foreach (var g in objects.ToList()) Remove(g);
            scenes.Clear();
            routines.Clear();
            invocations.Clear();
            destroys.Clear();
            touching.Clear();
            Errors.Clear();
            sceneToLoad = null;
            keyNextFrame = heldKey = null;
            frame = 0;
            time = 0;
            loadedLevel = 0;
            QuitRequested = false;
            EventSystem.current.SetSelectedGameObject(null);
            PlayerPrefs.Forget();
        }

        public static void Frame()
        {
            frame++;
            time = frame * (double)FrameTime;
            heldKey = keyNextFrame;
            keyNextFrame = null;
            StartPending();
            // FixedUpdate runs exactly once per frame here, while Unity runs it zero or more times
            // per frame depending on the game time that has passed.
            foreach (var m in Scripts(s => s.started)) if (Live(m)) Send(m, "FixedUpdate");
            TriggerStep();
            StartPending();
            foreach (var m in Scripts(s => s.started)) if (Live(m)) Send(m, "Update");
            // A routine that yields anything other than null, WaitForSeconds or WaitForEndOfFrame
            // is never resumed here, whereas Unity waits on a yielded Coroutine or nested
            // IEnumerator.
            foreach (var r in routines.ToList())
                if (!r.done && (r.wait == null && r.frame < frame || r.wait is WaitForSeconds && time >= r.due - 1e-6)) Resume(r);
            foreach (var i in invocations.ToList())
                if (!i.done && time >= i.due - 1e-6)
                {
                    if (i.rate > 0) i.due += i.rate; else i.done = true;
                    Send(i.owner, i.method);
                }
            foreach (var r in routines.ToList())
                if (!r.done && r.wait is WaitForEndOfFrame) Resume(r);
            EndOfFrame();
            heldKey = null;
        }

        static void EndOfFrame()
        {
            foreach (var d in destroys.ToList())
                if (time >= d.due - 1e-6)
                {
                    destroys.Remove(d);
                    Remove(d.target);
                }
            routines.RemoveAll(r => r.done);
            invocations.RemoveAll(i => i.done);
            if (sceneToLoad is int next)
            {
                sceneToLoad = null;
                foreach (var g in objects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList()) Remove(g);
                Load(next);
                EndOfFrame();
            }
        }

        static void Load(int index)
        {
            building = true;
            try { scenes[index](); }
            finally { building = false; }
            loadedLevel = index;
            foreach (var g in objects.ToList())
                if (g.activeInHierarchy)
                    foreach (var m in g.components.OfType<MonoBehaviour>().ToList()) Awake(m);
        }

        // ---- lifecycle ----

        static List<MonoBehaviour> Scripts(Func<MonoBehaviour, bool> which) =>
            objects.ToList().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>().ToList())
                .Where(m => !m.destroyed && m.enabled && which(m)).ToList();

        static bool Live(MonoBehaviour m) => !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;

        static void StartPending()
        {
            foreach (var m in Scripts(s => s.awoken && !s.started))
            {
                m.started = true;
                Send(m, "Start");
            }
        }

        internal static void AwakeTree(GameObject g)
        {
            if (building || !g.inScene || !g.activeInHierarchy) return;
            foreach (var m in g.components.OfType<MonoBehaviour>().ToList()) Awake(m);
            foreach (var child in g.transform.children.ToList()) AwakeTree(child.gameObject);
        }

        /// <summary>
        /// Only Awake is sent here; Unity also calls OnEnable right after Awake.
        /// </summary>
        internal static void Awake(MonoBehaviour m)
        {
            if (building || m.awoken || !m.gameObject.inScene) return;
            m.awoken = true;
            Send(m, "Awake");
        }

        static void Send(MonoBehaviour m, string method, params object[] args)
        {
            if (m.destroyed) return;
            var key = (m.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null) Call(() => info.Invoke(m, info.GetParameters().Length == 0 ? null : args));
        }

        static void Call(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                var cause = e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                Errors.Add(cause);
                Console.WriteLine(cause);
            }
        }

        // ---- the 2D trigger step ----

        static void TriggerStep()
        {
            // Any two enabled CircleCollider2D components are tested here by centre distance
            // against the sum of their radii, with no scale, offset, isTrigger or Rigidbody2D;
            // Unity sends trigger messages only when one collider is a trigger and a Rigidbody2D
            // is involved.
            var live = objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<CircleCollider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Vector3 a = live[i].transform.position, b = live[j].transform.position;
                    float dx = a.x - b.x, dy = a.y - b.y, reach = live[i].radius + live[j].radius;
                    if (dx * dx + dy * dy < reach * reach) now.Add((live[i], live[j]));
                }
            // Only OnTriggerEnter2D is sent here; Unity also sends OnTriggerStay2D and
            // OnTriggerExit2D.
            var entered = now.Where(p => !touching.Contains(p)).ToList();
            touching = now;
            foreach (var (a, b) in entered)
            {
                foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter2D", b);
                foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter2D", a);
            }
        }

        // ---- coroutines and invokes ----

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Resume(r);
            return new Coroutine();
        }

        static void Resume(Routine r)
        {
            bool more = false;
            Call(() => more = r.body.MoveNext());
            if (!more || r.done) { r.done = true; return; }
            r.wait = r.body.Current;
            r.frame = frame;
            if (r.wait is WaitForSeconds w) r.due = time + w.seconds;
        }

        internal static void StopRoutines(MonoBehaviour owner)
        {
            foreach (var r in routines.Where(r => ReferenceEquals(r.owner, owner))) r.done = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invocations.Add(new Invocation { owner = owner, method = method, due = time + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            foreach (var i in invocations.Where(i => ReferenceEquals(i.owner, owner) && i.method == method)) i.done = true;
        }

        // ---- Instantiate and Destroy ----

        internal static Object Clone(Object original)
        {
            // The cast means only a GameObject can be cloned here; Unity also accepts a component
            // and returns the matching component on the cloned object.
            var copy = CloneTree((GameObject)original, original.name + "(Clone)");
            AwakeTree(copy);
            return copy;
        }

        static GameObject CloneTree(GameObject source, string name)
        {
            var copy = new GameObject(name) { active = source.active };
            // sizeDelta is not copied here, unlike Unity's Instantiate.
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localRotation = source.transform.localRotation;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field and leaves references pointing at the
                // original's objects, whereas Unity copies serialized fields and remaps references
                // inside the cloned hierarchy to the copies.
                var cc = (Component)c.ShallowCopy();
                cc.gameObject = copy;
                if (cc is MonoBehaviour m) m.awoken = m.started = false;
                copy.components.Add(cc);
            }
            foreach (var child in source.transform.children)
                CloneTree(child.gameObject, child.name).transform.SetParent(copy.transform);
            return copy;
        }

        internal static void Destroy(Object target, float delay)
        {
            if (target) destroys.Add((target, time + delay));
        }

        /// <summary>
        /// No OnDestroy or OnDisable message is sent to removed scripts here, unlike Unity.
        /// </summary>
        static void Remove(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject g)
            {
                foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
                g.transform.SetParent(null);
                foreach (var c in g.components.ToList()) Remove(c);
                g.destroyed = true;
                LeaveScene(g);
            }
            else if (target is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                foreach (var r in routines.Where(r => ReferenceEquals(r.owner, c))) r.done = true;
                foreach (var i in invocations.Where(i => ReferenceEquals(i.owner, c))) i.done = true;
            }
        }
    }
}
