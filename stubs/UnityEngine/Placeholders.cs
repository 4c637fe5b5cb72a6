// Stand-in for the missing assets: Resources (prefabs, sprites, clips... as blank named objects), Instantiate's copy
// of an object tree, and the blank objects that a prefab made from a script holds. What the prefabs held that the
// code needs (the components a prefab carries, list sizes, fields left for the code to link) is read from the game's
// plain data file data/prefabs.txt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// Without a type, this stub loads a GameObject. Unity's one-argument Load instead looks
        /// for any Object at the path.
        /// </summary>
        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            string key = type.Name + ":" + path;
            if (loaded.TryGetValue(key, out Object asset)) return asset;
            // A path with no asset still gives a blank object of the requested type, named after
            // the last path segment and cached under type and path. Unity returns null when
            // nothing is found there.
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = Placeholders.Prefab(path, name);
                asset = type == typeof(GameObject) ? (Object)prefab : prefab.GetComponent(type);
            }
            else
            {
                asset = (Object)Activator.CreateInstance(type);
                asset.name = name;
            }
            loaded[key] = asset;
            return asset;
        }
        // a sprite sheet: its sprites, named as data/prefabs.txt lists them ("sheet <path> <names>")
        public static T[] LoadAll<T>(string path) where T : Object
        {
            // Only the names listed on a "sheet" line of data/prefabs.txt are loaded, and the
            // array is empty when no such line exists. Unity loads every asset in the folder or
            // file at the path.
            return (Placeholders.Data("sheet", path) ?? new List<string>()).Select(n => Load<T>(path + "/" + n)).ToArray();
        }
    }

    public static class Placeholders
    {
        static Dictionary<string, List<string>> data;
        static readonly List<Transform> nested = new List<Transform>();

        internal static List<string> Data(string kind, string key)
        {
            if (data == null)
            {
                data = new Dictionary<string, List<string>>();
                foreach (string[] parts in DataLines("prefabs.txt").Where(p => p.Length >= 2))
                    data[parts[0] + " " + parts[1]] = parts.Skip(2).ToList();
            }
            return data.TryGetValue(kind + " " + key, out List<string> values) ? values : null;
        }

        /// <summary>The words of each line of one of the game's data files (data/NAME), but comments and blank lines.</summary>
        internal static IEnumerable<string[]> DataLines(string name)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "data", name);
            if (!File.Exists(file)) return Enumerable.Empty<string[]>();
            return File.ReadAllLines(file).Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(p => p.Length > 0 && !p[0].StartsWith("#"));
        }

        internal static Type ComponentType(string className)
        {
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
        }

        internal static GameObject Prefab(string path, string name)
        {
            var go = new GameObject(name, typeof(RectTransform)) { scene = Engine.AssetScene };
            List<string> components = Data("prefab", path);
            IEnumerable<Type> types = components != null ? components.Select(ComponentType) : new[] { ComponentType(name) };
            // the prefab's named children that carry components ("child <path>/<name> <components>"); a reference
            // field of the same name then points at its child; "<path>/<parent>/<name>": a child inside another
            string prefix = "child " + path + "/";
            foreach (string key in data.Keys.Where(k => k.StartsWith(prefix)).ToList())
            {
                string[] names = key.Substring(prefix.Length).Split('/');
                Transform under = names.Length == 1 ? go.transformRef : go.transformRef.Find(names[0]) ?? Make(names[0], go.transformRef).transformRef;
                GameObject child = Make(names.Last(), under, data[key].Select(ComponentType).Where(t => t != null).ToArray());
                if (names.Length > 1) nested.Add(child.transformRef);
            }
            return Carry(go, types.Where(t => t != null));
        }

        // The components first, then their references: a reference to a component the object carries points at it.
        static GameObject Carry(GameObject go, IEnumerable<Type> components)
        {
            foreach (Type t in components) go.AddComponent(t);
            go.blank = true;
            foreach (Component c in go.components.ToArray()) Fill(c);
            return go;
        }

        /// <summary>A blank scene object, as the player builds the scenes: its components' serialized references get blank children.</summary>
        public static GameObject Make(string name, Transform parent, params Type[] components)
        {
            var go = new GameObject(name, typeof(RectTransform));
            if (parent != null) go.transform.SetParent(parent, false);
            return Carry(go, components);
        }

        static int Depth(GameObject go) { int d = 0; for (Transform t = go.transformRef.parentRef; t != null; t = t.parentRef) d++; return d; }

        internal static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            return f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
        }

        internal static IEnumerable<FieldInfo> Fields(Type type, Type stop)
        {
            for (Type t = type; t != null && t != stop; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        static bool IsReference(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t); }

        /// <summary>Gives each serialized reference field of a component on a blank object a blank child of its type.</summary>
        internal static void Fill(Component c)
        {
            Type type = c.GetType();
            if (type.Assembly == typeof(GameObject).Assembly || Depth(c.gameObjectRef) > 6) return;
            foreach (FieldInfo f in Fields(type, typeof(MonoBehaviour)).Where(Serialized))
            {
                if (Data("empty", f.DeclaringType.Name + "." + f.Name) != null) continue;
                // a value the prefab's inspector set on the named objects ("value <Class.field> <object name>=<value>...")
                string set = Data("value", f.DeclaringType.Name + "." + f.Name)?.FirstOrDefault(v => v.StartsWith(c.name + "="));
                if (set != null) { string v = set.Substring(c.name.Length + 1); f.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, v) : Convert.ChangeType(v, f.FieldType, CultureInfo.InvariantCulture)); continue; }
                Type ft = f.FieldType;
                object value = f.GetValue(c);
                if (typeof(Object).IsAssignableFrom(ft))
                {
                    Component own = Own(c, ft);
                    if (!Object.Alive(value as Object) && (own != null || !ft.IsAbstract)) f.SetValue(c, own ?? Blank(c.gameObjectRef, f.Name, ft));
                }
                else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()) || ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(ft.GetGenericArguments()[0]))
                {
                    Type element = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
                    List<string> listEntry = Data("list", f.DeclaringType.Name + "." + f.Name);
                    int count = listEntry != null ? int.Parse(listEntry[0]) : 0;
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                    for (int i = 0; i < count; i++) list.Add(element.IsAbstract ? null : Blank(c.gameObjectRef, listEntry.Count > i + 1 ? listEntry[i + 1] : f.Name + i, element));
                    if (ft.IsArray)
                    {
                        Array array = Array.CreateInstance(element, count);
                        list.CopyTo(array, 0);
                        f.SetValue(c, array);
                    }
                    else if (value == null || ((IList)value).Count == 0) f.SetValue(c, list);
                }
            }
        }

        // A component the object itself, or one of the objects it sits in, carries: a prefab's reference points at it.
        static Component Own(Component c, Type type)
        {
            for (Transform t = c.transform; t != null; t = t.parentRef)
                foreach (Component o in t.gameObject.components)
                    if (o != c && type.IsInstanceOfType(o) && !(o is Transform)) return o;
            return null;
        }

        static Object Blank(GameObject parent, string name, Type type)
        {
            if (!IsReference(type))
            {
                var asset = (Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            Transform named = parent.transformRef.children.FirstOrDefault(t => t.name == name)
                ?? nested.FirstOrDefault(t => t.name == name && t.parentRef.parentRef == parent.transformRef);
            if (named != null && (type == typeof(GameObject) || named.gameObject.GetComponent(type) != null))
                return type == typeof(GameObject) ? (Object)named.gameObject : named.gameObject.GetComponent(type);
            var child = new GameObject(name, type == typeof(Transform) ? typeof(Transform) : typeof(RectTransform)) { blank = true };
            child.transform.SetParent(parent.transformRef, false);
            if (type == typeof(GameObject)) return child;
            return child.GetComponent(type) ?? child.AddComponent(type);
        }
    }

    internal static class Cloner
    {
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) throw new NotSupportedException("Instantiate of " + original);
            var map = new Dictionary<Object, Object>();
            Engine.Suspend();
            GameObject copy;
            try
            {
                copy = CopyTree(source, map);
                copy.name = source.name + "(Clone)";
                foreach (var pair in map.ToArray())
                    if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
                if (position.HasValue) copy.transformRef.position = position.Value;
                if (rotation.HasValue) copy.transformRef.rotation = rotation.Value;
            }
            finally { Engine.Resume(); }
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transformRef.GetType())
            {
                activeSelfFlag = source.activeSelfFlag, tag = source.tag, layer = source.layer, blank = source.blank
            };
            map[source] = go;
            map[source.transformRef] = go.transformRef;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType());
                copy.gameObjectRef = go;
                go.components.Add(copy);
                Engine.ComponentAdded(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transformRef.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transformRef.parentRef = go.transformRef;
                go.transformRef.children.Add(childCopy.transformRef);
            }
            return go;
        }

        static readonly HashSet<string> bookkeeping = new HashSet<string> { "gameObjectRef", "parentRef", "children", "awoken", "started", "live", "destroyed", "instanceId" };

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Placeholders.Fields(from.GetType(), typeof(Object)))
            {
                bool engineType = f.DeclaringType.Assembly == typeof(Object).Assembly;
                if (bookkeeping.Contains(f.Name) || f.IsInitOnly || (!engineType && !Placeholders.Serialized(f))) continue;
                // Delegate fields and fields of UnityEngine.Events types keep whatever the copy's
                // constructor set. Unity's Instantiate copies the persistent listeners of
                // serialized UnityEvent fields.
                if (typeof(Delegate).IsAssignableFrom(f.FieldType) || f.FieldType.Namespace == "UnityEngine.Events") continue;
                object value = Remap(f.GetValue(from), map, engineType);
                if (value != Skip) f.SetValue(to, value);
            }
        }

        static readonly object Skip = new object();

        static object Remap(object value, Dictionary<Object, Object> map, bool engineType)
        {
            switch (value)
            {
                case null: return null;
                case string _: return value;
                case Object o: return map.TryGetValue(o, out Object copy) ? copy : o;
                case Array array:
                    Array newArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++) newArray.SetValue(Remap(array.GetValue(i), map, engineType), i);
                    return newArray;
                case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) newList.Add(Remap(item, map, engineType));
                    return newList;
            }
            Type t = value.GetType();
            if (t.IsValueType) return value;
            if (engineType || t.IsSerializable && !(value is Delegate))
            {
                object clone = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                foreach (FieldInfo f in Placeholders.Fields(t, null)) f.SetValue(clone, Remap(f.GetValue(value), map, engineType));
                return clone;
            }
            return Skip;
        }
    }
}
