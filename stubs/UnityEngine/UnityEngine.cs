// Stand-in for the Unity engine (UnityEngine): not the engine, only the members this project calls, and a
// plain player loop (PlayerLoop.Frame) that the example and the tests drive in place of the Unity player.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroy takes effect at once in this stub, so the object counts as null straight away,
    /// unlike Unity, which destroys it only after the current Update loop.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object counts as null.
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object o)
        {
            if (!o) return;
            o.destroyed = true;
            if (o is GameObject gameObject)
            {
                GameObject.all.Remove(gameObject);
                gameObject.components.ForEach(c => c.destroyed = true);
            }
            else ((Component)o).gameObject.components.Remove((Component)o);
        }

        /// <summary>
        /// Copies the GameObject with its components. A copied field that points at a component of the
        /// original points at the copy's one.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { activeSelf = original.activeSelf };
            copy.components.Clear();
            var copies = new Dictionary<Component, Component>();
            foreach (Component c in original.components)
            {
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                clone.name = copy.name;
                copy.components.Add(clone);
                copies[c] = clone;
            }
            copy.transform = (Transform)copies[original.transform];
            foreach (Component clone in copies.Values)
            {
                foreach (FieldInfo field in clone.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.GetValue(clone) is Component target && copies.TryGetValue(target, out Component mapped))
                        field.SetValue(clone, mapped);
                }
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                    // Awake runs here even for an inactive copy, unlike Unity, which waits until
                    // the object is first activated.
                    behaviour.Call("Awake");
                }
            }
            return copy;
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object =>
            GameObject.all.Where(o => includeInactive || o.activeSelf).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; internal set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// This only sets the flag, unlike Unity, which also calls OnEnable or OnDisable and, on
        /// first activation, Awake.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the component and, for a MonoBehaviour, calls its Awake.</summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            // Awake runs on the next line even when the object is inactive, where Unity would wait
            // for activation.
            components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            PlayerLoop.invokes.Add((this, methodName, Time.time + time, repeatRate));
    }

    /// <summary>The Unity player's frame, which the example and the tests step.</summary>
    public static class PlayerLoop
    {
        internal static readonly List<(MonoBehaviour target, string method, float at, float repeatRate)> invokes = new List<(MonoBehaviour, string, float, float)>();

        /// <summary>
        /// Start once before a component's first Update, Update on the components of active objects,
        /// then the Invokes that fall due.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> live = Object.FindObjectsOfType<MonoBehaviour>(false).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in live.Where(b => b))
                behaviour.Call("Update");
            // A millisecond's slack, so that sums of frame times in float do not put an Invoke off a frame.
            foreach (var due in invokes.Where(i => i.at <= Time.time + 0.001f).ToList())
            {
                invokes.Remove(due);
                if (!due.target) continue;
                if (due.repeatRate > 0) invokes.Add((due.target, due.method, due.at + due.repeatRate, due.repeatRate));
                due.target.Call(due.method);
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Lerps each part with t clamped to 0..1; close enough for the camera turns here.
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            // Unity's Quaternion.Lerp normalizes its result; this one returns the unnormalized
            // blend.
            t = Math.Clamp(t, 0f, 1f);
            return new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
        }
    }

    /// <summary>
    /// Unity returns the first enabled camera tagged MainCamera; this returns the first Camera on
    /// any active object, with no tag check.
    /// </summary>
    public class Camera : Component { public static Camera main => Object.FindObjectsOfType<Camera>(false).FirstOrDefault(); }

    public class Animator : Component
    {
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    /// <summary>
    /// This stub prints the address to the console instead of opening it, so tests can read it
    /// through Printed.
    /// </summary>
    public static class Application { public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url); }

    public static class Debug
    {
        /// <summary>
        /// Unity writes to its log; this stub prints with an "Error: " prefix, which
        /// PlayFabErrorsAreLogged matches.
        /// </summary>
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    /// <summary>
    /// This stub returns the machine name, not a per-device identifier.
    /// </summary>
    public static class SystemInfo { public static string deviceUniqueIdentifier => Environment.MachineName; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex { get; internal set; } }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>Destroys the objects of the scene before; the caller then builds the new one.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.all.ToList().ForEach(Object.Destroy);
            active = new Scene { buildIndex = sceneBuildIndex };
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Image : Component { }

    public class InputField : Component
    {
        public Text textComponent;
        string value;

        public string text
        {
            get => value;
            set
            {
                this.value = value;
                if (textComponent) textComponent.text = value;
            }
        }
    }
}
