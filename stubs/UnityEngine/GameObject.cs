// Stand-in for UnityEngine.GameObject and Component: the object tree with names, parents, active flags,
// Find (active objects, by name or path), GetComponent/AddComponent and SendMessage.
// Objects the engine makes for missing assets are "blank": asked for a Unity component they lack, they add it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformRef;
        internal bool activeSelfFlag = true;
        internal int scene;
        internal bool blank;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, typeof(Transform)) { }
        internal GameObject(string name, Type transformType)
        {
            this.name = name;
            scene = Engine.CurrentScene;
            transformRef = (Transform)Activator.CreateInstance(transformType);
            transformRef.gameObjectRef = this;
            components.Add(transformRef);
            Engine.Register(this);
        }

        public Transform transform { get { return transformRef; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfFlag || scene == Engine.AssetScene) return false;
                Transform p = transformRef.parentRef;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (value == activeSelfFlag) return;
            bool before = activeInHierarchy;
            activeSelfFlag = value;
            bool after = activeInHierarchy;
            if (before != after) Engine.HierarchyActiveChanged(this, after);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            // Only blank objects add a component, and only for concrete Component types from this
            // stub assembly; Unity's GetComponent never adds one and gives null.
            if (blank && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type.Assembly == typeof(GameObject).Assembly)
                return AddComponent(type);
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObjectRef = this;
            components.Add(c);
            if (blank) Placeholders.Fill(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in Engine.SceneObjects().Where(g => g.transformRef.parentRef == null && g.name == parts[0]))
                {
                    Transform t = parts.Length == 1 ? root.transformRef : root.transformRef.Find(string.Join("/", parts.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that was never defined just matches nothing and gives an empty array here;
            // Unity throws a UnityException for a tag not defined in the tag manager.
            return Engine.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                MethodInfo m = Engine.FindMethod(mb.GetType(), methodName, value);
                if (m == null) continue;
                received = true;
                Engine.Call(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
    }

    public class Component : Object
    {
        internal GameObject gameObjectRef;

        public GameObject gameObject { get { return gameObjectRef; } }
        public Transform transform { get { return gameObjectRef.transformRef; } }
        public override string name { get { return gameObjectRef.name; } set { gameObjectRef.name = value; } }

        public T GetComponent<T>() { return gameObjectRef.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObjectRef.GetComponents<T>(); }
        public void SendMessage(string methodName, SendMessageOptions options) { gameObjectRef.SendMessage(methodName, null, options); }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (value == enabledFlag) return;
                enabledFlag = value;
                if (gameObjectRef != null && gameObjectRef.activeInHierarchy) Engine.BehaviourEnabledChanged(this, value);
            }
        }
        public bool isActiveAndEnabled { get { return enabledFlag && gameObjectRef.activeInHierarchy; } }
    }
}
