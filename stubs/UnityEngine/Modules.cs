// A stand-in for the Unity engine, not Unity itself: time, input, stored preferences, the camera,
// animation state, sprites and 2D physics parts, with only the members that the game's scripts and
// its host call. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => 0.02f;
        public static float time => PlayerLoop.frame * deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Values kept in memory for as long as the process runs.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public enum KeyCode
    {
        W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow
    }

    /// <summary>The host holds the keys, the left button and the cursor (screen pixels, y up).</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static bool leftButton;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButton(int button) => button == 0 && leftButton;
    }

    /// <summary>An orthographic camera on an 800 x 600 pixel screen, 60 pixels a unit, centred on it.</summary>
    public class Camera : Component
    {
        const float width = 800, height = 600, pixelsPerUnit = 60;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main => PlayerLoop.objects
            .Where(o => o.activeInHierarchy && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(
            (position.x - width / 2) / pixelsPerUnit + transform.position.x,
            (position.y - height / 2) / pixelsPerUnit + transform.position.y,
            position.z + transform.position.z);

        public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(
            (position.x - transform.position.x) * pixelsPerUnit + width / 2,
            (position.y - transform.position.y) * pixelsPerUnit + height / 2,
            position.z - transform.position.z);
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>Keeps the parameters that the scripts set; each clone keeps its own.</summary>
    public class Animator : Component
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;

        internal override Component Copy(GameObject owner)
        {
            var copy = (Animator)base.Copy(owner);
            copy.parameters = new Dictionary<string, object>(parameters);
            return copy;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>An axis-aligned box of the given size, centred on the object.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider2D other)
        {
            var a = transform.position;
            var b = other.transform.position;
            return MathF.Abs(a.x - b.x) * 2 < size.x + other.size.x && MathF.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }
}
