// Stand-in for DOTween (DG.Tweening): tweens that move their target's value over game time, then run their callbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear, OutQuad, InOutSine, InOutCirc, OutExpo, InOutExpo, InOutBounce }

    public enum LoopType { Restart, Yoyo }

    /// <summary>Two colours tweened together (a LineRenderer's start and end colours).</summary>
    public struct Color2
    {
        public Color ca, cb;
        public Color2(Color ca, Color cb) { this.ca = ca; this.cb = cb; }
    }

    /// <summary>The tween manager: every live tween advances once a frame, on the engine's frame tick.</summary>
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static bool hooked;

        public static void Init() { Hook(); }

        static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Engine.FrameTick += Update;
        }

        internal static void Add(Tween t)
        {
            Hook();
            tweens.Add(t);
        }

        // Tweens made during this pass (by a callback) start on the next frame.
        static void Update()
        {
            foreach (Tween t in tweens.ToArray()) if (t.active) t.Tick();
            tweens.RemoveAll(t => !t.active);
        }
    }

    public abstract class Tween
    {
        internal readonly UnityEngine.Object target;
        internal readonly float duration;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal TweenCallback onComplete;
        internal bool active = true, started;
        float elapsed;

        internal Tween(UnityEngine.Object target, float duration)
        {
            this.target = target;
            this.duration = duration;
            DOTween.Add(this);
        }

        /// <summary>Reads the start value from the target.</summary>
        internal abstract void Begin();
        /// <summary>Sets the target's value for an eased fraction of the way (0 start, 1 end).</summary>
        internal abstract void Apply(float eased);

        bool TargetGone { get { return !ReferenceEquals(target, null) && target == null; } }

        internal void Tick()
        {
            if (TargetGone) { active = false; return; }
            try
            {
                if (!started) { started = true; Begin(); }
                elapsed += Time.deltaTime;
                if (duration <= 0f) { Finish(); return; }
                int loop = (int)(elapsed / duration);
                if (loops >= 0 && loop >= loops) { Finish(); return; }
                if (loops < 0 && loop >= 2) { elapsed -= 2f * duration * (loop / 2); loop %= 2; }
                float f = Mathf.Clamp01((elapsed - loop * duration) / duration);
                Apply(Eases.Evaluate(ease, loopType == LoopType.Yoyo && loop % 2 == 1 ? 1f - f : f));
            }
            catch (Exception e) { Debug.LogException(e); active = false; }
        }

        // Sets the end value (the start value after an even number of yoyos), ends the tween and runs OnComplete.
        void Finish()
        {
            active = false;
            if (TargetGone) return;
            if (!started) { started = true; Begin(); }
            Apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f);
            if (onComplete == null) return;
            try { onComplete(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    public class Tweener : Tween
    {
        readonly Action begin;
        readonly Action<float> apply;

        internal Tweener(UnityEngine.Object target, float duration, Action begin, Action<float> apply) : base(target, duration)
        {
            this.begin = begin;
            this.apply = apply;
        }

        internal override void Begin() { begin(); }
        internal override void Apply(float eased) { apply(eased); }

        /// <summary>A tween of a value read by getter and written by setter, from its value at start to end.</summary>
        internal static Tweener To<T>(UnityEngine.Object target, Func<T> getter, Action<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            T start = default(T);
            return new Tweener(target, duration, () => start = getter(), e => setter(lerp(start, end, e)));
        }
    }

    /// <summary>Waits in a coroutine until its tween has completed or was killed.</summary>
    sealed class WaitForTween : CustomYieldInstruction
    {
        readonly Tween tween;
        internal WaitForTween(Tween tween) { this.tween = tween; }
        public override bool keepWaiting { get { return tween.active; } }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }

        /// <summary>Plays the tween loops times (-1: forever), restarting or going back and forth.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops < -1 ? -1 : loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class TweenExtensions
    {
        public static YieldInstruction WaitForCompletion(this Tween t) { return new WaitForTween(t); }
    }

    /// <summary>The easing curves (Robert Penner's equations): t from 0 to 1 gives the fraction of the way.</summary>
    static class Eases
    {
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Mathf.PI * t) - 1f);
                case Ease.InOutCirc:
                    return t < 0.5f ? -0.5f * ((float)Math.Sqrt(1f - 4f * t * t) - 1f)
                                    : 0.5f * ((float)Math.Sqrt(1f - (2f * t - 2f) * (2f * t - 2f)) + 1f);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
                case Ease.InOutExpo:
                    if (t <= 0f) return 0f;
                    if (t >= 1f) return 1f;
                    return t < 0.5f ? 0.5f * (float)Math.Pow(2, 10 * (2 * t - 1)) : 0.5f * (2f - (float)Math.Pow(2, -10 * (2 * t - 1)));
                case Ease.InOutBounce: return t < 0.5f ? 0.5f * (1f - OutBounce(1f - 2f * t)) : 0.5f * OutBounce(2f * t - 1f) + 0.5f;
                default: return -t * (t - 2f); // OutQuad, DOTween's default
            }
        }

        static float OutBounce(float t)
        {
            if (t < 1f / 2.75f) return 7.5625f * t * t;
            if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>The options of a vector tween. Present so that the scripts' `using DG.Tweening.Plugins.Options;` resolves.</summary>
    public struct VectorOptions { }
}
