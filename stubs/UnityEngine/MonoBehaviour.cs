// Stand-in for UnityEngine.MonoBehaviour, coroutines and yield instructions, Invoke/InvokeRepeating, and Time.
// The lifecycle (Awake, OnEnable, Start, Update, FixedUpdate, LateUpdate, OnDisable, OnDestroy) is driven by Engine.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObjectRef.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            Engine.coroutines.Add(co);
            co.Advance(Engine.Phase.Update);
            return co;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, value);
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            Coroutine co = StartCoroutine(routine);
            if (co != null) co.methodName = methodName;
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in Engine.coroutines) if (co.owner == this && co.Holds(routine)) co.done = true;
        }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in Engine.coroutines) if (co.owner == this && co.methodName == methodName) co.done = true;
        }

        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.time + time, -1f)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.time + time, repeatRate));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }
    public abstract class CustomYieldInstruction : YieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone { get { return done; } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly System.Collections.Generic.List<IEnumerator> stack = new System.Collections.Generic.List<IEnumerator>();
        internal string methodName;
        internal bool done;
        object waitingOn;
        float resumeAt;
        Engine.Phase resumePhase = Engine.Phase.Update;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Add(routine); }
        internal bool Holds(IEnumerator routine) { return stack.Count > 0 && stack[0] == routine; }

        bool Ready(Engine.Phase phase)
        {
            if (phase != resumePhase) return false;
            switch (waitingOn)
            {
                case WaitForSeconds _: return Time.time >= resumeAt;
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                default: return true;
            }
        }

        // Runs the routine until its next yield, when what it waits for is over.
        internal void Advance(Engine.Phase phase)
        {
            if (done) return;
            if (!Object.Alive(owner) || !owner.gameObjectRef.activeInHierarchy) { done = true; return; }
            if (!Ready(phase)) return;
            waitingOn = null;
            resumePhase = Engine.Phase.Update;
            while (stack.Count > 0)
            {
                IEnumerator top = stack[stack.Count - 1];
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (done) return;
                if (!more) { stack.RemoveAt(stack.Count - 1); continue; }
                object current = top.Current;
                if (current is IEnumerator nested) { stack.Add(nested); continue; }
                waitingOn = current;
                if (current is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                else if (current is WaitForFixedUpdate) resumePhase = Engine.Phase.Fixed;
                return;
            }
            done = true;
        }
    }

    public static class Time
    {
        internal const float FrameStep = 0.02f;
        internal static bool inFixedStep;
        static float scale = 1f;
        public static float time { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// Each frame counts as a fixed 0.02 seconds times timeScale, unlike Unity, where deltaTime
        /// is the measured length of the last frame. Inside a fixed step both give fixedDeltaTime.
        /// </summary>
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : FrameStep * scale; } }
        /// <summary>
        /// Always 0.02 in this stub, while Unity measures the real length of the last frame,
        /// unaffected by timeScale.
        /// </summary>
        public static float unscaledDeltaTime { get { return FrameStep; } }
        public static float timeScale { get { return scale; } set { scale = Mathf.Max(0f, value); } }
    }
}
