// Stand-in for UnityEngine's Debug, Application, RuntimePlatform, SceneManager, Input, KeyCode, Screen, Cursor, QualitySettings
// and LayerMask.
// Debug.Log and Application.OpenURL print their text; Input is set by the player for one frame at a time.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color = default(Color), float duration = 0f) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color), float duration = 0f) { }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer, OSXEditor, WindowsEditor, LinuxEditor, WebGLPlayer, Android, IPhonePlayer, WP8Player }

    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string loadedLevelName { get { return Engine.CurrentSceneName; } }
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLoad(name); }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

        /// <summary>Writes the screen to a PNG file; the renderer draws nothing, so the picture is a blank 1x1 image.</summary>
        public static void CaptureScreenshot(string filename)
        {
            byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
            string dir = Path.GetDirectoryName(Path.GetFullPath(filename));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(filename, png);
        }
    }

    public enum KeyCode
    {
        None, Return, KeypadEnter, Escape, UpArrow, DownArrow, LeftArrow, RightArrow, Space, Backspace, Tab, LeftControl, RightControl,
        LeftShift, RightShift, LeftAlt, RightAlt, Delete, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, Mouse0, Mouse1, Mouse2, PageUp, PageDown, Home, End, Insert
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        /// <summary>The player presses a key for the coming frame.</summary>
        public static void PressKey(KeyCode key) { down.Add(key); }
        /// <summary>Called by the player after each frame: the keys are released.</summary>
        public static void EndFrame()
        {
            down.Clear();
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKey(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// An unknown name gives false here; Unity throws for a key name it does not know.
        /// </summary>
        public static bool GetKey(string name) { return Enum.TryParse(name, true, out KeyCode k) && down.Contains(k); }
        // The player clicks objects with its click lines, not with the mouse's buttons.
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        /// <summary>
        /// This is 0 for any name; Unity throws for an axis not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }
    }

    public static class Screen
    {
        public static bool fullScreen = true;
        public static int width = 1920, height = 1080;
    }

    public enum CursorLockMode { None, Locked, Confined }
    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { }
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index) { }
    }

    public static class LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>
        /// An unknown name is added with the next index; Unity returns -1 for an undefined layer.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            if (!names.Contains(layerName)) names.Add(layerName);
            return names.IndexOf(layerName);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Present so that the scripts' `using UnityEngine.SceneManagement;` resolves; they load scenes with Application.LoadLevel.</summary>
    public static class SceneManager { }
}
