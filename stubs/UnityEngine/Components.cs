// Stand-in for UnityEngine's assets (sprites, textures, materials, meshes, clips: blank named objects that keep what is
// set on them) and the built-in components the scripts use. The renderer draws nothing and audio plays nothing, but
// every component keeps its state; Physics hits nothing, since no collider geometry is loaded.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Texture : Object { public int width, height; }
    public class Texture2D : Texture
    {
        Color[] pixels = new Color[0];
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
        public void Apply() { }
    }
    public class RenderTexture : Texture
    {
        public bool isPowerOfTwo;
        public RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public void Release() { }
    }
    /// <summary>Nothing is drawn, so a copy between render textures has nothing to copy.</summary>
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
    }
    public class Mesh : Object { }
    public class AudioClip : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture;
        public void SetColor(string name, Color value) { properties[name] = value; }
        public Color GetColor(string name) { return properties.TryGetValue(name, out object v) ? (Color)v : Color.white; }
        public void SetFloat(string name, float value) { properties[name] = value; }
        public float GetFloat(string name) { return properties.TryGetValue(name, out object v) ? (float)v : 0f; }
        public void SetInt(string name, int value) { properties[name] = value; }
        public void SetVector(string name, Vector4 value) { properties[name] = value; }
        public Vector4 GetVector(string name) { return properties.TryGetValue(name, out object v) ? (Vector4)v : new Vector4(0, 0, 0, 0); }
        public void SetTextureOffset(string name, Vector2 value) { properties[name + "_ST"] = value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material materialRef;
        public Material material { get { return materialRef ?? (materialRef = new Material()); } set { materialRef = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position)
        {
            if (index >= positions.Length) System.Array.Resize(ref positions, index + 1);
            positions[index] = position;
        }
        public void SetColors(Color start, Color end) { }
    }
    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }
    public class Collider : Component { public bool enabled = true; }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }
    public struct RaycastHit
    {
        public Vector3 point;
        public Vector2 textureCoord;
        public Transform transform;
        public Collider collider;
    }
    public static class Physics
    {
        /// <summary>
        /// Every overload reports no hit and leaves hit at its default, so hit.transform and
        /// hit.collider are null; Unity tests the ray against the scene's colliders.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit) { hit = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { hit = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) { hit = default(RaycastHit); return false; }
        public static bool Linecast(Vector3 start, Vector3 end) { return false; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The first Camera that FindObjectOfType returns is used, whatever its tag; Unity's
        /// Camera.main gives the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { return Object.FindObjectOfType<Camera>(); } }
        public static void SetupCurrent(Camera cam) { }
        public float fieldOfView = 60f;
        public float aspect = 16f / 9f;
        public float depth;
        public RenderTexture targetTexture;
        public TransparencySortMode transparencySortMode;
        /// <summary>
        /// This and ViewportPointToRay ignore the position: the ray always starts at the camera and
        /// runs along its forward axis, while Unity's passes through the given point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.forward); }
        public Ray ViewportPointToRay(Vector3 position) { return new Ray(transform.position, transform.forward); }
        public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z); }
    }
    /// <summary>Immediate-mode GUI: nothing is drawn, so no button is ever pressed.</summary>
    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
    }

    public enum TransparencySortMode { Default, Perspective, Orthographic, CustomAxis }
    public class Light : Behaviour { public Color color = Color.white; }
    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1f;
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip c) { }
    }

    public class Canvas : Behaviour { public Camera worldCamera; }
    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool blocksRaycasts = true, interactable = true;
    }
    public class Animation : Behaviour { }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        /// <summary>
        /// Any name is stored and true is returned; Unity's AudioMixer.SetFloat returns false for a
        /// name that is not an exposed parameter.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
    }
}
