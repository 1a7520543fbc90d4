// Stand-in for the Unity engine's UnityEngine API: objects and components, maths, time, input,
// logging, PlayerPrefs, plain colliders and the components that only hold what the game sets.
// Only the members that the game's scripts call; the frame loop is in Host.cs. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Num = System.Numerics;

namespace UnityEngine
{
#pragma warning disable 660, 661 // == treats a destroyed object as null; Equals stays by reference
    public class Object
    {
        internal bool destroyed;
        internal virtual bool Gone => destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.Gone, bNull = b is null || b.Gone;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>Clones the GameObject, or the GameObject of a component and returns the clone's
        /// matching component.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var clone = new GameObject { tag = source.tag };
            foreach (Component c in source.components.Skip(1))
            {
                // The copy is shallow: a field that points into the original object or its
                // components still points there, whereas Unity's Instantiate redirects such
                // references to the clone; the clone's Awake also waits for the next tick, while
                // Unity calls it during Instantiate.
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                copy.destroyed = false;
                if (copy is MonoBehaviour b) b.started = false;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.components[source.components.IndexOf((Component)(Object)original)];
        }

        public static void Destroy(Object obj, float t = 0) => Host.destroys.Add((obj, Host.time + t));
    }
#pragma warning restore 660, 661

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform => (Transform)components[0];

        public GameObject()
        {
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Returns null when no object has the tag, even for a tag that was never defined; Unity
        /// throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        internal override bool Gone => destroyed || gameObject.Gone;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield; the loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.Resume(new Host.Routine { owner = this, steps = routine });

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        Quaternion r = new Quaternion(0, 0, 0, 1);
        public Vector3 position;

        public Quaternion rotation
        {
            get => r;
            set => r = new Quaternion(Num.Quaternion.Normalize(value.N));
        }

        /// <summary>Turns by Euler angles, in degrees, about the object's own axes.</summary>
        public void Rotate(float x, float y, float z) => rotation = new Quaternion(r.N * Quaternion.Euler(x, y, z).N);

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        /// <summary>Points forward (z) at the target, keeping up toward world y.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.magnitude == 0) return;
            rotation = Quaternion.Euler(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) / Quaternion.Rad, MathF.Atan2(d.x, d.z) / Quaternion.Rad, 0);
        }

        public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Turn(Num.Quaternion.Inverse(r.N), direction);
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

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public void Normalize()
        {
            float m = magnitude;
            this = m > 1e-5f ? this * (1 / m) : default;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
    }

    public struct Quaternion
    {
        internal const float Rad = MathF.PI / 180;
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        internal Quaternion(Num.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }
        internal Num.Quaternion N => new Num.Quaternion(x, y, z, w);

        /// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
        public static Quaternion Euler(float x, float y, float z) => new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad));

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(Num.Quaternion.Slerp(a.N, b.N, Mathf.Clamp01(t)));

        internal static Vector3 Turn(Num.Quaternion q, Vector3 v)
        {
            Num.Vector3 t = Num.Vector3.Transform(new Num.Vector3(v.x, v.y, v.z), q);
            return new Vector3(t.X, t.Y, t.Z);
        }

        /// <summary>The angles that Euler takes, each from 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = Turn(N, Vector3.forward), right = Turn(N, Vector3.right), up = Turn(N, new Vector3(0, 1, 0));
                float Deg(float radians) => (radians / Rad % 360 + 360) % 360;
                return new Vector3(Deg(MathF.Asin(Math.Clamp(-f.y, -1, 1))), Deg(MathF.Atan2(f.x, f.z)), Deg(MathF.Atan2(right.y, up.y)));
            }
        }
    }

    public static class Mathf
    {
        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
        public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>Axes and touches are set by the host.</summary>
    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>
        /// This is writable here; Unity's touchCount is read-only.
        /// </summary>
        public static int touchCount { get; set; }
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        /// <summary>
        /// GetAxis returns the set value as is, so it equals GetAxisRaw; Unity's GetAxis smooths
        /// keyboard and joystick input, which GetAxisRaw does not.
        /// </summary>
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in playerprefs.txt in the working directory, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string Path = "playerprefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(Path)
            ? File.ReadAllLines(Path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key) => int.TryParse(Prefs.GetValueOrDefault(key), CultureInfo.InvariantCulture, out int v) ? v : 0;
        public static float GetFloat(string key) => float.TryParse(Prefs.GetValueOrDefault(key), CultureInfo.InvariantCulture, out float v) ? v : 0;
        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, string>();
            File.Delete(Path);
        }

        static void Set(string key, string value)
        {
            Prefs[key] = value;
            // The whole file is rewritten on each Set, where Unity writes prefs to disk on Save or
            // on quitting.
            File.WriteAllLines(Path, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>A sphere: it touches another collider no farther than the sum of their radii.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// The force lands on velocity unchanged, ignoring mass and time, while Unity's default
        /// force mode changes velocity by force / mass × fixedDeltaTime.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force;
    }

    public class Light : Behaviour
    {
        /// <summary>
        /// Starts at 0, while a new Unity Light has intensity 1.
        /// </summary>
        public float intensity;
    }

    public class LineRenderer : Component
    {
        Vector3 start, end;

        public void SetPosition(int index, Vector3 position)
        {
            if (index == 0) start = position;
            else end = position;
        }

        public Vector3 GetPosition(int index) => index == 0 ? start : end;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public class Canvas : Behaviour { }

    public class Sprite : Object { }

    public class AsyncOperation
    {
        internal int scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}
