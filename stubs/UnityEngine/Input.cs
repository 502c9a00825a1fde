// Stand-in for the Unity engine (4.x API): maths types, touch input, the camera and 2D physics of
// an 800 x 480 phone screen, 100 screen pixels to a world unit, world origin at its centre.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's maths, touch input, camera and 2D physics off the phone. The host's touches
    /// drive mousePosition and GetMouseButtonDown, and OverlapPoint tests points against box
    /// colliders of active objects.
    /// </summary>
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }

    public static class Screen
    {
        // The phone's screen; a host may set another size.
        public static int width = 800;
        public static int height = 480;
    }

    public class Camera
    {
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // Unlike Unity, where the result depends on the camera, this map is fixed. Touch (500,
            // 240) gives world (1, 0).
            return new Vector3((p.x - Screen.width / 2f) / 100, (p.y - Screen.height / 2f) / 100, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            return new Vector3(p.x * 100 + Screen.width / 2f, p.y * 100 + Screen.height / 2f, p.z);
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static Touch[] current = new Touch[0];
        /// <summary>Where touch 0 began, for GUI buttons.</summary>
        internal static Vector2 downAt;

        /// <summary>The host sets the touches of each frame.</summary>
        public static Touch[] touches
        {
            get { return current; }
            // Unity's Input.touches has no setter. Here an empty array leaves mousePosition and
            // downAt as they were.
            set
            {
                current = value;
                if (value.Length == 0) return;
                mousePosition = value[0].position;
                if (value[0].phase == TouchPhase.Began) downAt = value[0].position;
            }
        }

        public static int touchCount { get { return current.Length; } }

        /// <summary>On a phone, the first touch's position.</summary>
        public static Vector3 mousePosition { get; private set; }

        public static Touch GetTouch(int index)
        {
            return current[index];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && current.Length > 0 && current[0].phase == TouchPhase.Began;
        }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }
    }

    /// <summary>A box collider: size (world units) around the transform's position.</summary>
    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Unity's Collider2D is abstract and cannot be added. Here it is a box, 1 x 1 units unless
        /// size changes.
        /// </summary>
        public Vector2 size = new Vector2(1, 1);
    }

    public static class Physics2D
    {
        /// <summary>Of the colliders that hold the point, the one with the lowest z.</summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return OverlapPoint(point, -1);
        }

        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            return Holding(point, layerMask).OrderBy(c => c.transform.position.z).FirstOrDefault();
        }

        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            return Holding(point, -1).ToArray();
        }

        static IEnumerable<Collider2D> Holding(Vector2 p, int layerMask)
        {
            return Engine.objects
                .Where(o => o.activeInHierarchy && (layerMask & 1 << o.layer) != 0)
                .Select(o => o.GetComponent<Collider2D>())
                .Where(c => c != null && c.enabled
                    && Math.Abs(p.x - c.transform.position.x) <= c.size.x / 2
                    && Math.Abs(p.y - c.transform.position.y) <= c.size.y / 2);
        }
    }
}
