// Stand-in for the Unity engine (UnityEngine), not Unity itself: the value types, the sphere
// raycast and the immediate-mode GUI that the game's scripts call.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3();
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
        public static Vector3 operator -(Vector3 a) => a * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        /// <summary>
        /// A zero vector gives NaN components in this stub, unlike Unity, which returns the zero
        /// vector.
        /// </summary>
        public Vector3 normalized => this * (1 / MathF.Sqrt(Dot(this, this)));
    }

    public struct Quaternion { public static Quaternion identity => new Quaternion(); }

    public struct Color { public static Color red => new Color(); }

    // Translation and scale only.
    public struct Matrix4x4
    {
        Vector3 translation, scale;

        public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
        /// <summary>
        /// The rotation argument is ignored in this stub, unlike Unity's TRS, which applies it.
        /// </summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, scale = s };
        internal Rect Place(Rect r) => new Rect(r.x * scale.x + translation.x, r.y * scale.y + translation.y, r.width * scale.x, r.height * scale.y);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        // The nearest active collider that the ray enters ahead of its origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var d = direction.normalized;
            float nearest = float.MaxValue;
            foreach (var g in Engine.scene)
            {
                // In this stub every collider is a sphere of its radius around its object's
                // position, and only the first Collider on an object counts, unlike Unity, which
                // tests each collider's own shape.
                var c = g.GetComponent<Collider>();
                if (!c || !g.activeInHierarchy) continue;
                var fromCentre = origin - c.transform.position;
                float b = Vector3.Dot(fromCentre, d), disc = b * b - Vector3.Dot(fromCentre, fromCentre) + c.radius * c.radius;
                float t = -b - MathF.Sqrt(disc);
                if (disc < 0 || t < 0 || t >= nearest) continue;
                nearest = t;
                hitInfo.point = origin + d * t;
                hitInfo.collider = c;
            }
            return hitInfo.collider;
        }
    }

    public class Texture : Object { }
    public class GUIStyle { public string name; }
    public class GUISkin { }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;

        public static bool Button(Rect position, string text) => Engine.Draw("button", text, position);
        public static bool Button(Rect position, string text, GUIStyle style) => Engine.Draw("button", style.name, position);
        public static void DrawTexture(Rect position, Texture image) => Engine.Draw("texture", image.name, position);
        public static void Label(Rect position, string text) => Engine.Draw("label", text, position);
    }
}
