// Stand-in for UnityEngine.Animator: Play/CrossFade run a clip over game time and fire its animation events.
// The clips' lengths and events, and the clip an animator starts on when enabled (its default state), were held by the
// missing .anim and controller assets: they are read from the game's plain data file data/animations.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        sealed class Clip
        {
            internal string name;
            internal float length;
            internal bool loop, unscaled;
            internal readonly List<KeyValuePair<float, string[]>> events = new List<KeyValuePair<float, string[]>>();
        }

        static Dictionary<string, Clip> clips;
        static readonly Dictionary<string, string> defaults = new Dictionary<string, string>();
        static readonly List<Animator> all = new List<Animator>();

        public float speed = 1f;
        Clip current;
        float clipTime;
        bool wasActive;

        public Animator() { LoadData(); all.Add(this); }

        static void LoadData()
        {
            if (clips != null) return;
            clips = new Dictionary<string, Clip>();
            Engine.FrameTick += TickAll;
            foreach (string[] p in Placeholders.DataLines("animations.txt"))
            {
                if (p.Length < 3) continue;
                if (p[0] == "default") { defaults[p[1]] = p[2]; continue; }
                var clip = new Clip { name = p[1], length = float.Parse(p[2], CultureInfo.InvariantCulture) };
                foreach (string e in p.Skip(3))
                {
                    if (e == "loop") { clip.loop = true; continue; }
                    if (e == "unscaled") { clip.unscaled = true; continue; }
                    string[] parts = e.Split(':');
                    clip.events.Add(new KeyValuePair<float, string[]>(float.Parse(parts[0], CultureInfo.InvariantCulture), parts.Skip(1).ToArray()));
                }
                clips[clip.name] = clip;
            }
        }

        static Clip Find(string name)
        {
            return clips.TryGetValue(name, out Clip c) ? c : new Clip { name = name, length = 0f };
        }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        /// <summary>
        /// The layer argument is ignored here, unlike Unity, which plays the state on the given
        /// layer.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            wasActive = isActiveAndEnabled;
            current = Find(stateName);
            clipTime = Mathf.Clamp01(normalizedTime) * current.length;
            if (clipTime == 0f) FireBetween(-1f, 0f);
        }
        /// <summary>
        /// The transition duration is ignored: the new clip starts at once from its beginning,
        /// whereas Unity blends from the current state into it over transitionDuration.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, 0f); }

        static void TickAll()
        {
            all.RemoveAll(a => a.destroyed);
            foreach (Animator a in all.ToArray()) a.Tick();
        }

        void Tick()
        {
            if (gameObjectRef == null || !isActiveAndEnabled) { wasActive = false; return; }
            if (!wasActive)
            {
                wasActive = true;
                string clip = DefaultClip();
                if (clip != null) { Play(clip); return; }
            }
            if (current == null || current.length <= 0f) return;
            float before = clipTime;
            clipTime += (current.unscaled ? Time.unscaledDeltaTime : Time.deltaTime) * speed;
            FireBetween(before, Mathf.Min(clipTime, current.length));
            if (clipTime >= current.length)
            {
                if (current.loop) { clipTime -= current.length; FireBetween(-1f, clipTime); }
                else clipTime = current.length;
            }
        }

        string DefaultClip()
        {
            if (defaults.TryGetValue(gameObjectRef.name, out string byName)) return byName;
            foreach (Component c in gameObjectRef.components)
                if (defaults.TryGetValue(c.GetType().Name, out string byType)) return byType;
            return null;
        }

        void FireBetween(float from, float to)
        {
            Clip clip = current;
            foreach (var e in clip.events.Where(e => e.Key > from && e.Key <= to).ToArray())
            {
                if (current != clip || !isActiveAndEnabled) return;
                SendEvent(e.Value[0], e.Value.Length > 1 ? ParseArg(e.Value[1]) : null);
            }
        }

        static object ParseArg(string s)
        {
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
            if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
            return s;
        }

        // An animation event goes to the animator's object's MonoBehaviours; on a placeholder, up its parents too.
        void SendEvent(string method, object arg)
        {
            for (GameObject go = gameObjectRef; go != null; go = go.transformRef.parentRef?.gameObject)
            {
                bool received = false;
                foreach (Component c in go.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    MethodInfo m = Engine.FindMethod(mb.GetType(), method, arg);
                    if (m == null) continue;
                    received = true;
                    Engine.Call(mb, m, m.GetParameters().Length == 0 ? null : new[] { arg });
                }
                if (received || !go.blank) return;
            }
        }
    }
}
