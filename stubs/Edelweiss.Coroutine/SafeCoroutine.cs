// Stand-in for Edelweiss.Coroutine: MonoBehaviour.StartSafeCoroutine and SafeCoroutine, a coroutine whose state can be read and which can be stopped.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Edelweiss.Coroutine
{
    public static class SafeCoroutineExtensions
    {
        /// <summary>Starts the routine on the behaviour, as StartCoroutine does, and returns its handle.</summary>
        public static SafeCoroutine StartSafeCoroutine(this MonoBehaviour behaviour, IEnumerator routine)
        {
            return new SafeCoroutine(behaviour, routine);
        }
    }

    /// <summary>
    /// A coroutine run by its behaviour, whose state is tracked: it runs until its routine ends, it is stopped, its
    /// behaviour stops running it (disabled object, destroyed), or the routine throws; the
    /// exception is then logged with Debug.LogException.
    /// </summary>
    public sealed class SafeCoroutine
    {
        readonly UnityEngine.Coroutine coroutine;
        readonly MonoBehaviour owner;
        bool running;

        internal SafeCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            running = true;
            // StartCoroutine runs the first step at once; the wrapper may already have ended when it returns.
            coroutine = owner.StartCoroutine(Run(routine));
            if (coroutine == null) running = false;
        }

        /// <summary>True while the routine has not ended and has not been stopped.</summary>
        public bool IsRunning
        {
            get
            {
                if (running && coroutine != null && coroutine.done) running = false;
                return running;
            }
        }

        /// <summary>Stops the routine where it waits; it is not resumed again.</summary>
        public void Stop()
        {
            if (!running) return;
            running = false;
            if (coroutine != null && owner != null) owner.StopCoroutine(coroutine);
        }

        // Steps the routine and the routines it yields, each MoveNext guarded; only the waits go up to the engine.
        IEnumerator Run(IEnumerator routine)
        {
            var stack = new Stack<IEnumerator>();
            stack.Push(routine);
            while (running && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!running) yield break;
                if (!more) { stack.Pop(); continue; }
                object current = top.Current;
                if (current is IEnumerator nested) { stack.Push(nested); continue; }
                yield return current;
            }
            running = false;
        }
    }
}
