// A stand-in of the Unity engine: objects, components and the scene's registry, with no physics,
// rendering or sound of its own. A host sends the scripts their messages with SendMessage.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal float destroyAt = float.PositiveInfinity;
        public string name { get; set; }

        internal virtual bool alive => Time.time < destroyAt;

        static bool Alive(Object o) => o is not null && o.alive;

        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !Alive(a) && !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Destroyed now, or once Time.time has gone t seconds past its value now.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // A zero delay removes the object at once, unlike Unity, which destroys it after the
            // current Update loop.
            if (obj is not null)
                obj.destroyAt = System.Math.Min(obj.destroyAt, t > 0f ? Time.time + t : float.NegativeInfinity);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The clone keeps the original's name and starts active, unlike Unity, which appends
            // (Clone) to the name and copies the original's active state.
            var clone = new GameObject(original.name) { tag = original.tag };
            foreach (var component in original.components.Where(c => c is not Transform))
                clone.Add((Component)component.MemberwiseClone());
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.all.Where(g => g).SelectMany(g => g.components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        public void SendMessage(string methodName) => Send(methodName);

        public void SendMessage(string methodName, object value) => Send(methodName, value);

        void Send(string methodName, params object[] args)
        {
            if (!this) return;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Components without the method are skipped silently, unlike Unity, whose SendMessage
            // by default logs an error when no component receives the message.
            foreach (var component in components.ToArray())
                component.GetType().GetMethods(flags)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)
                    ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal override bool alive => base.alive && gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 up => rotation * new Vector3(0f, 1f, 0f);
    }

    public class Camera : Behaviour
    {
        /// <summary>One unit a pixel, origin at the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + position;
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Velocity is never applied over time here, unlike Unity's physics, so a host has to move
        /// a body itself.
        /// </summary>
        public Vector2 velocity;
        public float mass = 1f;
        public Vector2 position => transform.position;

        /// <summary>Degrees about z.</summary>
        public float rotation
        {
            get => transform.rotation.angle;
            set => transform.rotation = Quaternion.Euler(0f, 0f, value);
        }

        public void MovePosition(Vector2 position) =>
            transform.position = new Vector3(position.x, position.y, transform.position.z);

        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force / mass;
    }

    public class Collider2D : Behaviour { }

    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;
        public GameObject gameObject { get; }
    }

    public class AudioSource : Behaviour
    {
        float startedAt;
        public bool isPlaying { get; private set; }
        /// <summary>Seconds since the clip was last started, while it plays.</summary>
        public float time => isPlaying ? Time.time - startedAt : 0f;
        public void Play() { isPlaying = true; startedAt = Time.time; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }
}
