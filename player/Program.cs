// The start: does the Unity player's part. It registers a builder for each scene the game loads, loads the first
// scene, runs the frame loop and reads the user's input lines from standard input (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    public static int Main()
    {
        // Every scene builder must be registered before the first scene is loaded.
        Scenes.Register();
        Engine.LoadNow("MenuScene");
        // One frame runs before any input is read, so the first line meets a scene that has
        // already started.
        Engine.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!Run(line.Trim())) break;
        return 0;
    }

    /// <summary>Runs one input line and the frames after it; false on "quit".</summary>
    public static bool Run(string line)
    {
        // Empty lines and lines starting with # are skipped without running a frame.
        if (line.Length == 0 || line.StartsWith("#")) return true;
        string[] parts = line.Split(new[] { ' ' }, 2);
        string rest = parts.Length > 1 ? parts[1] : "";
        switch (parts[0])
        {
            case "quit":
                return false;
            case "wait":
                // Seconds are turned into frames by the unscaled frame time; for example, 0.5 s at
                // 0.02 s per frame gives 25 frames. This case returns without the extra Step. A
                // value that is not a number throws here.
                int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Time.unscaledDeltaTime);
                for (int i = 0; i < frames; i++) Step();
                return true;
            case "key":
                Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
                break;
            case "type":
                InputField field = InputField.Focused();
                if (field != null) field.Type(rest); else Console.WriteLine("(no input field has the focus)");
                break;
            case "click":
                GameObject target = At(rest);
                if (target != null) EventSystem.Click(target); else Console.WriteLine("(nothing at " + rest + ")");
                break;
            case "call":
                Call(rest);
                break;
            case "set":
                Set(rest);
                break;
            case "show":
                Console.Write(Show(rest));
                break;
            default:
                // An unknown line prints a note and runs no frame.
                Console.WriteLine("(unknown input line: " + line + ")");
                return true;
        }
        // Every other command is followed by exactly one frame, even when it only printed a note.
        Step();
        return true;
    }

    static void Step()
    {
        Engine.Frame();
        Input.EndFrame();
    }

    // call PATH Component.Method [ARG]: an inspector-wired handler or an animation event.
    static void Call(string rest)
    {
        string[] words = rest.Split(new[] { ' ' }, 3);
        GameObject go = words.Length >= 2 ? At(words[0]) : null;
        if (go == null) { Console.WriteLine("(nothing at " + words[0] + ")"); return; }
        string[] typeAndMethod = words[1].Split('.');
        Component component = go.GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == typeAndMethod[0]);
        MethodInfo method = component?.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            .FirstOrDefault(x => typeAndMethod.Length > 1 && x.Name == typeAndMethod[1] && x.GetParameters().Length <= (words.Length > 2 ? 1 : 0) + x.GetParameters().Count(a => a.IsOptional));
        if (method == null) { Console.WriteLine("(no " + words[1] + " on " + words[0] + ")"); return; }
        // Only the first parameter receives ARG; all the others take their default values.
        object[] args = method.GetParameters().Select((a, i) => i == 0 && words.Length > 2 ? Arg(words[2], a.ParameterType) : a.DefaultValue).ToArray();
        // An exception thrown by the invoked method is logged, not rethrown, so the input run goes
        // on.
        try { method.Invoke(component, args); }
        catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
    }

    // The object a pointer reaches at PATH: where several active objects share the path, the one drawn last (on top);
    // a part written NAME#N picks the N-th active object of that name, in drawing order (as show lists them).
    // A path of one name is looked for anywhere in the scene, as GameObject.Find does.
    static GameObject At(string path)
    {
        string[] parts = path.Trim('/').Split('/');
        IEnumerable<Transform> found = Engine.Roots().Select(g => g.transform);
        // With several parts, the first part must name a root and each later part must name a
        // direct child.
        if (parts.Length == 1) found = found.SelectMany(Subtree);
        for (int i = 0; i < parts.Length; i++)
        {
            string[] nameAndIndex = parts[i].Split('#');
            if (i > 0) found = found.SelectMany(t => t.Cast<Transform>());
            found = found.Where(t => t.name == nameAndIndex[0]);
            // N counts from 1 among active objects only; an N of 0 or less skips nothing and gives
            // the first.
            if (nameAndIndex.Length > 1) found = found.Where(t => t.gameObject.activeInHierarchy).Skip(int.Parse(nameAndIndex[1]) - 1).Take(1);
        }
        return found.Select(t => t.gameObject).LastOrDefault(g => g.activeInHierarchy);
    }

    static IEnumerable<Transform> Subtree(Transform t)
    {
        return new[] { t }.Concat(t.Cast<Transform>().SelectMany(Subtree));
    }

    // set CLASS.FIELD VALUE: a static the author sets in code before a build (VarG.debug), set before the game reads it.
    static void Set(string rest)
    {
        string[] words = rest.Split(' ');
        int dot = words[0].LastIndexOf('.');
        // The class needs its full type name in the game's assembly, and only public static fields
        // are found.
        FieldInfo f = dot > 0 ? typeof(VarG).Assembly.GetType(words[0].Substring(0, dot))?.GetField(words[0].Substring(dot + 1), BindingFlags.Public | BindingFlags.Static) : null;
        if (f == null || words.Length < 2) { Console.WriteLine("(no static " + words[0] + ")"); return; }
        f.SetValue(null, Arg(words[1], f.FieldType));
    }

    static object Arg(string value, Type type)
    {
        if (type.IsEnum) return Enum.Parse(type, value, true);
        // Enums are matched by name, ignoring case; everything else is parsed in the invariant
        // culture, so "0.5" reads as a float.
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    /// <summary>The screen, as text: the active, enabled texts under PATH (or in the whole scene), in hierarchy order.</summary>
    public static string Show(string path)
    {
        var sb = new StringBuilder();
        var roots = path.Length > 0 ? new[] { At(path) }.Where(g => g != null)
                                     : Engine.Roots();
        foreach (GameObject root in roots) Show(root.transform, "", sb);
        return sb.ToString();
    }

    static void Show(Transform t, string prefix, StringBuilder sb)
    {
        // A hidden object hides its whole subtree. Only CanvasGroups on the object and its shown
        // ancestors are checked, so starting at PATH skips the groups above it.
        if (!t.gameObject.activeInHierarchy || t.gameObject.GetComponents<CanvasGroup>().Any(g => g.alpha <= 0f)) return;
        string path = prefix.Length == 0 ? t.name : prefix + "/" + t.name;
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            string text = c is Text tx && tx.enabled ? tx.text : c is InputField f && f.enabled ? f.text + (f.isFocused ? "|" : "") : null;
            // Continuation lines are indented by four spaces so they are not read as a new entry.
            if (!string.IsNullOrEmpty(text)) sb.Append(path).Append(": ").Append(text.Replace("\n", "\n    ")).Append('\n');
        }
        foreach (Transform child in t) Show(child, path, sb);
    }
}
