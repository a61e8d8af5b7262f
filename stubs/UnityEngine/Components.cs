// Stand-in for Unity's built-in components and IMGUI. No physics or rendering: each keeps what
// the game sets on it (or what the host hands in, such as a wheel's ground) for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class WheelCollider : Collider
    {
        /// <summary>The collider the host has put this wheel on, or null when it is in the air.</summary>
        public Collider ground;

        /// <summary>As in Unity, an inactive wheel, one whose rigidbody is kinematic, or one on an
        /// inactive or disabled collider reports no hit.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            for (var t = transform; t != null; t = t.parent)
                if (t.GetComponent<Rigidbody>() is Rigidbody body) { if (body.isKinematic) return false; break; }
            if (ground == null || !ground.enabled || !ground.gameObject.activeInHierarchy || !gameObject.activeInHierarchy) return false;
            hit.collider = ground;
            return true;
        }
    }

    public struct WheelHit
    {
        public Collider collider { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v is bool b && b; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out var v) && v is float f ? f : 0; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip it last cross-faded to.</summary>
        public string clip { get; private set; }
        public void CrossFade(string animation, float fadeLength) { clip = animation; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>Every clip played, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class Light : Behaviour { }

    public class Camera : Behaviour { }

    public class Material : Object
    {
        public Color color { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    /// <summary>IMGUI: what was drawn this frame is kept with the matrix it was drawn under.</summary>
    public static class GUI
    {
        public static Matrix4x4 matrix { get; set; }
        public static readonly List<(Texture texture, Rect position, Matrix4x4 matrix)> drawn = new List<(Texture, Rect, Matrix4x4)>();
        /// <summary>The text of the button the host holds down.</summary>
        public static string heldButton;

        public static void DrawTexture(Rect position, Texture image) { drawn.Add((image, position, matrix)); }
        public static bool RepeatButton(Rect position, string text) { return text == heldButton; }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            GUI.matrix = Matrix4x4.TRS(pivotPoint, Quaternion.Euler(0, 0, angle), Vector3.one)
                * Matrix4x4.TRS(-pivotPoint, Quaternion.identity, Vector3.one) * GUI.matrix;
        }
    }
}
