// Stand-in for Unity's engine, not Unity's code: only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine {
    public class GameObject : Object {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf => active;

        public GameObject(string name) {
            this.name = name;
            transform = Attach(new Transform());
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(g => g.active && g.name == name);

        /// <summary>Activating an object calls Awake, once, then OnEnable on its behaviours.</summary>
        public void SetActive(bool value) {
            if (active == value) return;
            // Switching an object off calls no OnDisable here, unlike Unity, which calls it on
            // each enabled behaviour.
            active = value;
            if (active && scene.Contains(this))
                foreach (var c in components.ToArray()) (c as MonoBehaviour)?.Wake();
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() where T : Component {
            foreach (var c in components) if (c is T t) return t;
            return null;
        }

        public T AddComponent<T>() where T : Component, new() => Attach(new T());

        internal T Attach<T>(T c) where T : Component {
            c.gameObject = this;
            components.Add(c);
            if (active && scene.Contains(this)) (c as MonoBehaviour)?.Wake();
            return c;
        }

        public void SendMessage(string methodName, object value) {
            foreach (var c in components.ToArray()) (c as MonoBehaviour)?.Send(methodName, value);
        }
    }

    public class Transform : Component {
        Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position {
            // The world position here adds only the parent's position and ignores its rotation and
            // scale, which Unity's Transform applies.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>Keeps the world position, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform p) {
            var world = position;
            parent = p;
            position = world;
        }
    }

    public class RectTransform : Transform { }
}
