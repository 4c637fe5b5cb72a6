// The engine stand-in's player loop: what the Unity player does between frames. It keeps every live
// object by scene, runs the MonoBehaviour lifecycle in Unity's order, coroutines, invokes, end-of-frame
// destruction and scene loads through the builders that the player registers. Time is simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal enum Phase { Fixed, Update }

        internal const int AssetScene = -1, DontDestroyScene = -2;
        internal static int CurrentScene = 0;
        public static string CurrentSceneName { get; private set; } = "";

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static string pendingScene;
        static AsyncOperation pendingOperation;
        static int suspended;
        static float fixedAccumulator;

        /// <summary>Ticks run each frame after the coroutines (tweens and other per-frame services).</summary>
        public static event Action FrameTick;

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner; internal readonly string method; internal float at; internal readonly float repeat;
            internal Invocation(MonoBehaviour owner, string method, float at, float repeat) { this.owner = owner; this.method = method; this.at = at; this.repeat = repeat; }
        }

        // ---- registration -------------------------------------------------------------------------------------------
        internal static void Register(GameObject go) { objects.Add(go); }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(g => !g.destroyed && g.scene != AssetScene).ToArray();
        }

        /// <summary>The root objects of the loaded scenes, in creation order.</summary>
        public static IEnumerable<GameObject> Roots() { return SceneObjects().Where(g => g.transformRef.parentRef == null); }

        internal static IEnumerable<GameObject> Subtree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transformRef.children.ToArray())
                foreach (GameObject g in Subtree(child.gameObject)) yield return g;
        }

        internal static void MoveToScene(GameObject go, int scene)
        {
            foreach (GameObject g in Subtree(go)) g.scene = scene;
        }

        /// <summary>Holds back Awake/OnEnable while a scene or a copy is put together, as Unity does while it loads.</summary>
        public static void Suspend() { suspended++; }
        public static void Resume()
        {
            if (--suspended > 0) return;
            foreach (GameObject g in Roots().SelectMany(Subtree).ToArray()) if (g.activeInHierarchy) Activate(g);
        }

        // ---- lifecycle ----------------------------------------------------------------------------------------------
        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            behaviours.Add(mb);
            if (suspended == 0 && c.gameObjectRef.activeInHierarchy) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                CallLifecycle(mb, "Awake");
            }
            if (mb.enabledFlag && !mb.live && Object.Alive(mb) && mb.gameObjectRef.activeInHierarchy) { mb.live = true; CallLifecycle(mb, "OnEnable"); }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.live) return;
            mb.live = false;
            CallLifecycle(mb, "OnDisable");
        }

        static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy) Wake(mb);
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            if (suspended > 0 || go.scene == AssetScene) return;
            foreach (GameObject g in Subtree(go).ToArray())
            {
                if (active)
                {
                    if (g.activeInHierarchy) Activate(g);
                }
                else if (g.activeSelfFlag || g == go)
                {
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour mb) Disable(mb);
                    foreach (Coroutine co in coroutines) if (co.owner.gameObjectRef == g) co.done = true;
                }
            }
        }

        internal static void BehaviourEnabledChanged(Behaviour b, bool enabled)
        {
            if (suspended > 0 || !(b is MonoBehaviour mb)) return;
            if (enabled) Wake(mb);
            else Disable(mb);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is GameObject go)
            {
                foreach (GameObject g in Subtree(go).Reverse().ToArray())
                {
                    foreach (Component c in g.components.ToArray()) DestroyComponent(c);
                    g.destroyed = true;
                }
                if (go.transformRef.parentRef != null) go.transformRef.parentRef.children.Remove(go.transformRef);
                objects.RemoveAll(o => o.destroyed);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c) { DestroyComponent(c); c.gameObjectRef.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                Disable(mb);
                if (mb.awoken) CallLifecycle(mb, "OnDestroy");
                behaviours.Remove(mb);
                foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
                invokes.RemoveAll(i => i.owner == mb);
            }
            c.destroyed = true;
        }

        // ---- reflection helpers -------------------------------------------------------------------------------------
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, object arg)
        {
            string key = type.FullName + "::" + name + "::" + (arg == null ? "" : arg.GetType().Name);
            if (methodCache.TryGetValue(key, out MethodInfo cached)) return cached;
            MethodInfo found = null;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                var candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name).ToArray();
                found = candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && arg != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
                        ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0)
                        ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 1);
            }
            methodCache[key] = found;
            return found;
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                if (args != null && m.GetParameters().Length == 1 && args[0] != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(args[0]))
                    args = new[] { Convert.ChangeType(args[0], m.GetParameters()[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) };
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        static void CallLifecycle(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, null);
            if (m == null || m.GetParameters().Length != 0) return;
            object result = Call(mb, m, null);
            // Any lifecycle method here that returns an IEnumerator, Update included, is started
            // as a coroutine if its object is active in the hierarchy; Unity runs only some
            // messages, such as Start, as coroutines.
            if (result is System.Collections.IEnumerator routine && mb.gameObjectRef.activeInHierarchy) mb.StartCoroutine(routine);
        }

        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabledFlag && mb.gameObjectRef.activeInHierarchy; }

        // ---- the frame ----------------------------------------------------------------------------------------------
        /// <summary>Runs one frame: Start, FixedUpdate steps, Update, invokes, coroutines, ticks, LateUpdate, end of frame.</summary>
        public static void Frame()
        {
            float step = Time.FrameStep * Time.timeScale;
            Time.time += step;

            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.started && mb.awoken && Runs(mb)) { mb.started = true; CallLifecycle(mb, "Start"); }

            fixedAccumulator += step;
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) CallLifecycle(mb, "FixedUpdate");
                RunCoroutines(Phase.Fixed);
                Time.inFixedStep = false;
            }

            foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) CallLifecycle(mb, "Update");

            foreach (Invocation inv in invokes.Where(i => i.at <= Time.time).ToArray())
            {
                if (inv.repeat > 0f) inv.at += inv.repeat; else invokes.Remove(inv);
                if (!Object.Alive(inv.owner)) { invokes.Remove(inv); continue; }
                MethodInfo m = FindMethod(inv.owner.GetType(), inv.method, null);
                if (m != null) Call(inv.owner, m, null);
            }

            RunCoroutines(Phase.Update);
            FrameTick?.Invoke();

            foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) CallLifecycle(mb, "LateUpdate");

            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                DestroyNow(o);
            }

            // A scene requested during this frame is built at the end of this same Frame call,
            // after the queued destruction; Unity's SceneManager.LoadScene completes on the next
            // frame instead.
            if (pendingScene != null) LoadNow();
        }

        static void RunCoroutines(Phase phase)
        {
            foreach (Coroutine co in coroutines.ToArray()) co.Advance(phase);
            coroutines.RemoveAll(c => c.done);
        }

        // ---- scenes -------------------------------------------------------------------------------------------------
        public static void RegisterScene(string name, Action builder) { sceneBuilders[name] = builder; }

        internal static AsyncOperation RequestLoad(string name)
        {
            if (!sceneBuilders.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded: no builder registered."); return null; }
            pendingScene = name;
            pendingOperation = new AsyncOperation();
            return pendingOperation;
        }

        /// <summary>Loads a scene now: its objects replace the current scene's, but the DontDestroyOnLoad ones.</summary>
        public static void LoadNow(string name = null)
        {
            name = name ?? pendingScene;
            AsyncOperation op = pendingOperation;
            pendingScene = null;
            pendingOperation = null;
            foreach (GameObject go in SceneObjects().Where(g => g.scene == CurrentScene && g.transformRef.parentRef == null).ToArray()) DestroyNow(go);
            coroutines.RemoveAll(c => c.done);
            CurrentScene++;
            CurrentSceneName = name;
            Suspend();
            try { sceneBuilders[name](); }
            finally { Resume(); }
            if (op != null) op.done = true;
        }
    }
}
