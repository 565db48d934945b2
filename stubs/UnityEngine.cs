// Stand-in for the Unity engine, a host program that is not rebuilt here. It holds only what the
// game's scripts, the added classes, the example and the tests call, and lets them run: a flat
// world of objects, a camera looking along z, touches the host sets, a loop the host drives, and
// one printed line for each change a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        static bool Alive(Object o) => !(o is null) && !o.destroyed;

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && !Alive(this);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>A copy of a GameObject, its tag and its components, at the given place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The copy keeps the source's name, where Unity appends (Clone). Its components are
            // field-by-field copies made with MemberwiseClone.
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { tag = source.tag };
            foreach (var c in source.components.Where(c => !(c is Transform)))
                copy.components.Add(c.CopyFor(copy));
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            Engine.Print($"[{copy.name}] spawned at {position}");
            return copy;
        }

        /// <summary>
        /// Removal is immediate here, where Unity destroys at the end of the current frame. A
        /// component passed in is ignored, where Unity removes that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is GameObject go) || go == null) return;
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            Engine.world.Remove(go);
            Engine.Print($"[{go.name}] destroyed");
        }

        /// <summary>
        /// Only prints, since this stub never unloads a scene. In Unity the object is kept when a
        /// new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Engine.Print($"[{target.name}] kept across scene loads");
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.world.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;

        /// <summary>
        /// Only flips the flag and prints. Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active != value) Engine.Print($"[{name}] {(value ? "shown" : "hidden")}");
            active = value;
        }

        /// <summary>
        /// Unity calls Awake and OnEnable on an added script at once; this stub calls neither. Only
        /// Start and Update ever run, from Engine.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.world.FirstOrDefault(g => g.active && g.name == name);

        /// <summary>Calls the method by name on every script of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently, where Unity's default SendMessage
            // logs an error for a missing receiver.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyFor(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Transform : Component
    {
        bool seen;
        Vector3 shownPosition;
        Quaternion shownRotation;

        public Vector3 position { get; set; }
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        /// <summary>Turns the forward axis (z) toward the target, keeping y up.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double yaw = Math.Atan2(d.x, d.z) / 2;
            double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) / 2;
            float sy = (float)Math.Sin(yaw), cy = (float)Math.Cos(yaw), sp = (float)Math.Sin(pitch), cp = (float)Math.Cos(pitch);
            localRotation = new Quaternion(cy * sp, sy * cp, -sy * sp, cy * cp);
        }

        internal void Show()
        {
            if (seen && !position.Equals(shownPosition)) Engine.Print($"[{name}] moved to {position}");
            if (seen && !localRotation.Equals(shownRotation)) Engine.Print($"[{name}] turned to {localRotation}");
            seen = true;
            shownPosition = position;
            shownRotation = localRotation;
        }
    }

    /// <summary>A box of one unit around its object's position.</summary>
    public class Collider : Component
    {
    }

    public class Camera : Component
    {
        public static Camera main => Cameras().FirstOrDefault(c => c.gameObject.tag == "MainCamera");
        /// <summary>
        /// Gives the first active camera at any time, where Unity's Camera.current is the camera
        /// now rendering and is null outside rendering.
        /// </summary>
        public static Camera current => Cameras().FirstOrDefault();

        static IEnumerable<Camera> Cameras() =>
            Engine.world.Where(g => g.activeSelf).Select(g => g.GetComponent<Camera>()).Where(c => c != null);

        /// <summary>One world unit a pixel, from the camera's place, looking along z.</summary>
        public Ray ScreenPointToRay(Vector2 pos) =>
            new Ray(new Vector3(transform.position.x + pos.x, transform.position.y + pos.y, transform.position.z), new Vector3(0, 0, 1));
    }

    public class TextMesh : Component
    {
        string shown = "";

        public string text
        {
            get => shown;
            set
            {
                if (shown != value) Engine.Print($"[{name}] text \"{value}\"");
                shown = value;
            }
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> values = new Dictionary<string, int>();

        /// <summary>
        /// Any parameter name is stored, where Unity warns that a parameter the controller lacks
        /// does not exist.
        /// </summary>
        public void SetInteger(string name, int value)
        {
            if (GetInteger(name) != value) Engine.Print($"[{this.name}] {name} = {value}");
            values[name] = value;
        }

        public int GetInteger(string name) => values.TryGetValue(name, out int v) ? v : 0;
    }

    public class AudioSource : Component
    {
        public void Play() => Engine.Print($"[{name}] sound played");
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>The nearest active collider in front of a ray cast along z.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // ray.direction is ignored and there is no distance limit, unlike Unity, which casts
            // along the given direction.
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (var go in Engine.world.Where(g => g.activeSelf))
            {
                var c = go.GetComponent<Collider>();
                Vector3 p = go.transform.position;
                float front = p.z - 0.5f;
                if (c == null || Math.Abs(ray.origin.x - p.x) > 0.5f || Math.Abs(ray.origin.y - p.y) > 0.5f) continue;
                if (front < ray.origin.z || front >= nearest) continue;
                nearest = front;
                hitInfo.collider = c;
                hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, front);
            }
            return hitInfo.collider != null;
        }
    }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        /// <summary>
        /// The new size takes effect at once, where Unity applies it at the end of the frame. The
        /// starting 1920 by 1080 is fixed, whatever the display.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            Engine.Print($"resolution {width}x{height}{(fullscreen ? " fullscreen" : "")}");
        }

        internal static void Reset()
        {
            width = 1920;
            height = 1080;
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public class AsyncOperation
    {
    }

    public static class Application
    {
        /// <summary>Answered from this machine's network interfaces: one up, beside loopback, reaches the network.</summary>
        public static NetworkReachability internetReachability =>
            NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        /// <summary>
        /// Only prints and the process goes on, where Unity ends the player.
        /// </summary>
        public static void Quit() => Engine.Print("quit");
        public static void OpenURL(string url) => Engine.Print($"open URL {url}");

        /// <summary>No scene files stand behind the stand-in: the load is announced and the world stays.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            Engine.Print($"scene \"{name}\" loading");
            return new AsyncOperation();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Kept in PlayerPrefs.json in the working folder once saved.</summary>
    public static class PlayerPrefs
    {
        const string Saved = "PlayerPrefs.json";
        static Dictionary<string, string> data;

        static Dictionary<string, string> Data => data ??= File.Exists(Saved)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Saved))
            : new Dictionary<string, string>();

        public static void SetInt(string key, int value) => Data[key] = value.ToString();
        public static int GetInt(string key) => Data.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
        public static void SetString(string key, string value) => Data[key] = value;
        public static string GetString(string key) => Data.TryGetValue(key, out string v) ? v : "";
        public static void Save() => File.WriteAllText(Saved, JsonSerializer.Serialize(Data));

        /// <summary>Forgets what was not saved, as a restart does.</summary>
        internal static void Reload() => data = null;
    }

    /// <summary>The engine's loop, driven by the host.</summary>
    public static class Engine
    {
        public const float FrameTime = 0.1f;
        static double time;
        internal static readonly List<GameObject> world = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double until)> routines = new List<(MonoBehaviour, IEnumerator, double)>();

        /// <summary>One frame with the given touches: Start once, Update on every active script, then the coroutines whose wait has passed.</summary>
        public static void Frame(params Touch[] touches)
        {
            Input.touches = touches;
            time += FrameTime;
            foreach (var b in Scripts().Where(started.Add).ToList()) Call(b, "Start");
            foreach (var b in Scripts()) if (b != null && started.Contains(b)) Call(b, "Update");
            foreach (var r in routines.Where(r => r.until <= time + 0.001).ToList())
            {
                routines.Remove(r);
                if (r.owner != null) Resume(r.owner, r.routine);
            }
            world.ForEach(g => g.transform.Show());
            Input.touches = new Touch[0];
        }

        /// <summary>Clears the whole world, the clock and what was not saved.</summary>
        public static void Reset()
        {
            world.ForEach(g => g.destroyed = true);
            world.Clear();
            started.Clear();
            routines.Clear();
            time = 0;
            Input.touches = new Touch[0];
            Screen.Reset();
            PlayerPrefs.Reload();
        }

        static List<MonoBehaviour> Scripts() =>
            world.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        internal static void Print(string line) => Console.WriteLine(line);

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (Catch(owner, () => routine.MoveNext()) is true)
                routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? FrameTime)));
        }

        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Catch(b, () => m.Invoke(b, m.GetParameters().Length == 0 ? null : args));
        }

        // An exception in a script is printed, as the engine's console does, and the frame goes on.
        static object Catch(MonoBehaviour b, Func<object> run)
        {
            try { return run(); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException t ? t.InnerException : e;
                Print($"{b.GetType().Name}: {inner.GetType().Name}: {inner.Message}");
                return null;
            }
        }
    }
}
