// Stand-in for the Unity engine (UnityEngine), not Unity itself: the objects, components and
// behaviours that the game's scripts call, written from those calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object is equal to null and false.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Unlike Unity, which delays destruction until after the current update loop, this stub
        /// destroys at once: the object turns null and leaves the scene immediately.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                Engine.scene.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
                foreach (var child in g.transform.children.ToArray()) Destroy(child.gameObject);
            }
        }
        public static void Destroy(Object obj, float t) => Engine.destroys.Add((Time.time + t, obj));

        /// <summary>
        /// Unlike Unity, which clones every component and child, this stub copies only the name,
        /// tag, position, rotation and a Rigidbody.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (source.rigidbody) copy.AddComponent<Rigidbody>();
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        // A new object joins the scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public GameObject gameObject => this;
        public Animation animation => GetComponent<Animation>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        /// <summary>
        /// Unlike Unity, this stub never calls OnDisable and sends OnEnable only to this object's
        /// own behaviours, not to its children's.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value) Call("OnEnable");
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy) behaviour.Call("OnEnable");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value) => Call(methodName, value);

        internal void Call(string method, params object[] args)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray()) behaviour.Call(method, args);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        // A direct child, active or not.
        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
    }

    public class Animation : Component
    {
        public string playing;

        public void Play(string animation) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }

    public class Rigidbody : Component { public Vector3 velocity; }

    // A sphere of the radius around its transform's position.
    public class Collider : Component { public float radius; }

    public class Camera : Component
    {
        /// <summary>
        /// Unity returns the first enabled camera tagged MainCamera, but this stub takes the first
        /// active camera whatever its tag.
        /// </summary>
        public static Camera main => Engine.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.gameObject.activeInHierarchy);
    }

    public class Collision { public GameObject gameObject; }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<(string method, float due, float repeat)> invokes = new List<(string, float, float)>();

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, Time.time + time, repeatRate));
        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);

        // Runs the routine through; what it yields (WaitForSeconds) is not waited for.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        internal void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
                if (i.due <= Time.time && invokes.Remove(i))
                {
                    if (i.repeat > 0) invokes.Add((i.method, i.due + i.repeat, i.repeat));
                    Call(i.method);
                }
        }

        // Message methods are found by name, as Unity finds them.
        internal void Call(string method, params object[] args) =>
            GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
