// A plain stand-in for the Unity engine, the host that loads the game's scripts. It is not the engine:
// it holds the members that the scripts call, and the few that the example and the tests use to play the
// engine's part (GameObjects, components, one frame loop). No physics, rendering, sound or clip sampling.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 660, 661 // == follows Unity: a destroyed object equals null; Equals stays by reference

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original == null)
                throw new System.ArgumentException("The Object you want to instantiate is null.");
            Component component = original as Component;
            GameObject source = component == null ? (GameObject) original : component.gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.components.Clear();
            foreach (Component part in source.components)
            {
                Component clone = (Component) part.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return component == null ? copy : copy.components[source.components.IndexOf(component)];
        }

        public static void Destroy(Object obj)
        {
            // Takes effect at once here; Unity delays destruction until after the current Update
            // loop.
            obj.destroyed = true;
            GameObject gameObject = obj as GameObject;
            if ((object) gameObject == null)
            {
                ((Component) obj).gameObject.components.Remove((Component) obj);
                return;
            }
            GameObject.scene.Remove(gameObject);
            foreach (Component component in gameObject.components)
                component.destroyed = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object) a == null || a.destroyed;
            bool bNull = (object) b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : (object) a == (object) b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        /// <summary>
        /// Any string is accepted here; Unity throws when a tag not defined in its tag manager is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            this.AddComponent<Transform>();
            GameObject.scene.Add(this);
        }

        public Transform transform { get { return (Transform) this.GetComponent(typeof(Transform)); } }
        public Renderer renderer { get { return (Renderer) this.GetComponent(typeof(Renderer)); } }
        public Camera camera { get { return (Camera) this.GetComponent(typeof(Camera)); } }
        public Animation animation { get { return (Animation) this.GetComponent(typeof(Animation)); } }
        public AudioSource audio { get { return (AudioSource) this.GetComponent(typeof(AudioSource)); } }

        public static GameObject FindWithTag(string tag)
        {
            // Returns the first match in creation order, or null when nothing has the tag, even an
            // undefined tag; Unity throws for an undefined tag.
            return GameObject.scene.Find(gameObject => gameObject.tag == tag);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake waits for the next PlayerLoop.Frame here, while Unity calls Awake inside
            // AddComponent when the object is active.
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public Component GetComponent(System.Type type)
        {
            return this.components.Find(type.IsInstanceOfType);
        }

        public void SendMessage(string methodName)
        {
            this.SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (Component component in this.components.ToArray())
            {
                MethodInfo method = component is MonoBehaviour ? component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) : null;
                if (method == null)
                    continue;
                method.Invoke(component, method.GetParameters().Length == 1 ? new object[] {value} : null);
                received = true;
            }
            if (!received)
                System.Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return this.gameObject.transform; } }
        public Rigidbody rigidbody { get { return (Rigidbody) this.GetComponent(typeof(Rigidbody)); } }
        public Animation animation { get { return this.gameObject.animation; } }
        public AudioSource audio { get { return this.gameObject.audio; } }

        public Component GetComponent(System.Type type)
        {
            return this.gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine_Auto(IEnumerator routine)
        {
            PlayerLoop.Run(this, routine);
        }

        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    // Unity's frame, played by the example and the tests: new behaviours wake, then Update, coroutines, OnGUI.
    public static class PlayerLoop
    {
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame, float time)> waiting = new List<(MonoBehaviour, IEnumerator, int, float)>();
        private static int frameCount;

        public static void Frame(float deltaTime)
        {
            PlayerLoop.frameCount++;
            Time.time += deltaTime;
            List<MonoBehaviour> fresh = PlayerLoop.Behaviours().FindAll(PlayerLoop.started.Add);
            foreach (string message in new string[] {"Awake", "Main", "Start"})
            {
                foreach (MonoBehaviour behaviour in fresh)
                    PlayerLoop.Call(behaviour, message);
            }
            foreach (MonoBehaviour behaviour in PlayerLoop.Behaviours())
                PlayerLoop.Call(behaviour, "Update");
            foreach (var entry in PlayerLoop.waiting.ToArray())
            {
                if (entry.frame < PlayerLoop.frameCount && entry.time <= Time.time)
                {
                    PlayerLoop.waiting.Remove(entry);
                    if (entry.owner != null)
                        PlayerLoop.Run(entry.owner, entry.routine);
                }
            }
            foreach (MonoBehaviour behaviour in PlayerLoop.Behaviours())
                PlayerLoop.Call(behaviour, "OnGUI");
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            PlayerLoop.waiting.Add((owner, routine, PlayerLoop.frameCount, Time.time + (wait == null ? 0 : wait.seconds)));
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in GameObject.scene.ToArray())
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour)
                        behaviours.Add((MonoBehaviour) component);
                }
            }
            return behaviours;
        }

        private static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, System.Type.EmptyTypes);
            // A disabled behaviour is skipped even for Awake here; Unity still calls Awake on a
            // disabled script of an active object.
            if (method == null || behaviour == null || !behaviour.enabled)
                return;
            IEnumerator routine = method.Invoke(behaviour, null) as IEnumerator;
            if (routine != null)
                behaviour.StartCoroutine_Auto(routine);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }

        /// <summary>
        /// Only records the index and destroys every object; Unity also loads the level's objects
        /// in their place.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Application.loadedLevel = index;
            foreach (GameObject gameObject in GameObject.scene.ToArray())
                Object.Destroy(gameObject);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process; Unity's PlayerPrefs persist between runs.
        /// </summary>
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            PlayerPrefs.values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.values[key] = value;
        }

        public static void DeleteAll()
        {
            PlayerPrefs.values.Clear();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        public override string ToString()
        {
            return "(" + this.x + ", " + this.y + ", " + this.z + ")";
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float length = System.MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            float half = angle * System.MathF.PI / 360;
            float scale = System.MathF.Sin(half) / length;
            return new Quaternion {x = axis.x * scale, y = axis.y * scale, z = axis.z * scale, w = System.MathF.Cos(half)};
        }

        // Unity's order: z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            float k = System.MathF.PI / 360;
            float sx = System.MathF.Sin(x * k), cx = System.MathF.Cos(x * k);
            float sy = System.MathF.Sin(y * k), cy = System.MathF.Cos(y * k);
            float sz = System.MathF.Sin(z * k), cz = System.MathF.Cos(z * k);
            return new Quaternion {x = cy * sx * cz + sy * cx * sz, y = sy * cx * cz - cy * sx * sz, z = cy * cx * sz - sy * sx * cz, w = cy * cx * cz + sy * sx * sz};
        }
    }

    public sealed class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion {w = 1};
    }

    public sealed class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public sealed class CharacterController : Collider
    {
    }

    public sealed class Camera : Behaviour
    {
    }

    public sealed class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public sealed class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object
    {
    }

    public sealed class AudioClip : Object
    {
    }

    public sealed class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>
        /// Stays true until Stop, as no clip ever ends here; Unity's turns false when playback
        /// finishes.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            this.isPlaying = true;
        }

        public void Stop()
        {
            this.isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            this.isPlaying = true;
        }
    }

    public enum WrapMode
    {
        Loop = 2,
        ClampForever = 8
    }

    public sealed class AnimationState
    {
        public int layer;
        public WrapMode wrapMode;
        public float speed = 1;
    }

    public sealed class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>
        /// Never turns false once set, unlike Unity's, which clears when the clips stop.
        /// </summary>
        public bool isPlaying { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                // An unknown name creates a new state here; Unity returns null for a clip the
                // Animation does not hold.
                if (!this.states.ContainsKey(name))
                    this.states[name] = new AnimationState();
                return this.states[name];
            }
        }

        public void Play()
        {
            this.isPlaying = true;
        }

        public void Play(string animation)
        {
            this.isPlaying = true;
        }

        public void CrossFade(string animation, float fadeLength)
        {
            this.isPlaying = true;
        }
    }

    public sealed class AddComponentMenu : System.Attribute
    {
        public readonly string componentMenu;

        public AddComponentMenu(string menuName)
        {
            this.componentMenu = menuName;
        }
    }
}
