// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// and the example call, small and plain. The frame loop, the scenes and the input are in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// A component's name is this field of its own, left null, whereas in Unity a component's
        /// name is its GameObject's.
        /// </summary>
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Advance(routine);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes. Unlike Unity, no OnEnable or OnDisable is sent, and the scripts
        /// of a newly active object are awoken at the next frame.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake inside AddComponent on an active object; here Awake waits for the
            // engine's Wake, at scene load or the next frame.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// A tag that is not defined gives an empty result here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Rot localRotation = Rot.identity;

        Vector3 origin => parent == null ? new Vector3() : parent.position;
        Rot frame => parent == null ? Rot.identity : parent.rotation;
        Rot rotation => frame * localRotation;

        public Vector3 position
        {
            get => origin + frame.Apply(localPosition);
            set => localPosition = frame.inverse.Apply(value - origin);
        }

        public Vector3 forward
        {
            get => rotation.z;
            set => localRotation = frame.inverse * Rot.Look(value);
        }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var (world, worldRotation) = (position, rotation);
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
                localRotation = frame.inverse * worldRotation;
            }
        }

        // Both work in the object's own axes, as Unity's do by default.
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Rot.Euler(x, y, z);

        public void Translate(float x, float y, float z) => position = position + rotation.Apply(new Vector3(x, y, z));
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

        public float magnitude => System.MathF.Sqrt(x * x + y * y + z * z);
        /// <summary>
        /// A zero vector gives NaN components here, whereas Unity's normalized returns the zero
        /// vector for a very short one.
        /// </summary>
        public Vector3 normalized => this * (1 / magnitude);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        // Two decimals, with no minus sign on what rounds to zero.
        public override string ToString() => $"({Show(x)}, {Show(y)}, {Show(z)})";

        internal static string Show(float value) => value.ToString("0.00;-0.00;0.00", CultureInfo.InvariantCulture);
    }

    // A rotation, kept as the images of the three unit axes (the columns of its matrix).
    readonly struct Rot
    {
        public readonly Vector3 x, y, z;

        public Rot(Vector3 x, Vector3 y, Vector3 z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static readonly Rot identity = new Rot(new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 1));

        public Vector3 Apply(Vector3 v) => x * v.x + y * v.y + z * v.z;

        public Rot inverse => new Rot(new Vector3(x.x, y.x, z.x), new Vector3(x.y, y.y, z.y), new Vector3(x.z, y.z, z.z));

        public static Rot operator *(Rot a, Rot b) => new Rot(a.Apply(b.x), a.Apply(b.y), a.Apply(b.z));

        // Unity's Euler angles, in degrees, applied z first, then x, then y.
        public static Rot Euler(float x, float y, float z)
        {
            float Sin(float degrees) => System.MathF.Sin(degrees * System.MathF.PI / 180);
            float Cos(float degrees) => System.MathF.Cos(degrees * System.MathF.PI / 180);
            var aboutX = new Rot(new Vector3(1, 0, 0), new Vector3(0, Cos(x), Sin(x)), new Vector3(0, -Sin(x), Cos(x)));
            var aboutY = new Rot(new Vector3(Cos(y), 0, -Sin(y)), new Vector3(0, 1, 0), new Vector3(Sin(y), 0, Cos(y)));
            var aboutZ = new Rot(new Vector3(Cos(z), Sin(z), 0), new Vector3(-Sin(z), Cos(z), 0), new Vector3(0, 0, 1));
            return aboutY * aboutX * aboutZ;
        }

        // Forward along the given direction, with the world's up kept up.
        public static Rot Look(Vector3 forward)
        {
            var z = forward.normalized;
            var x = Vector3.Cross(new Vector3(0, 1, 0), z).normalized;
            return new Rot(x, Vector3.Cross(z, x), z);
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color black => new Color(0, 0, 0, 1);

        /// <summary>
        /// Unity prints every colour in its RGBA form; naming white and black is this stub's own.
        /// </summary>
        public override string ToString() =>
            this == white ? "white" : this == black ? "black" : System.FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
    }

    public class Rigidbody : Component { }

    // The stand-in's triggers treat every collider as a sphere of this radius.
    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 0.5f;
    }

    public class CapsuleCollider : Collider { }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    // Marks the root of a UI: the screen lists its active elements.
    public class Canvas : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Engine.Report("sound: " + clip.name);
    }

    public enum KeyCode { A, D, R, S, W, Mouse0, Mouse1 }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public static class Input
    {
        public static float GetAxis(string axisName) =>
            axisName == "Mouse X" ? Engine.mouseX : axisName == "Mouse Y" ? Engine.mouseY : 0;

        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.pressed.Contains(key);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
    }

    public static class Time
    {
        public static float deltaTime => Engine.frameTime;
    }

    public static class Random
    {
        // The upper bound is left out, as in Unity.
        public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Report("log: " + message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    // Unity's Button raises an onClick event; here it is one action, run by the `click` command.
    public class Button : Behaviour
    {
        public System.Action onClick;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
