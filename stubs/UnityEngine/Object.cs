// Stand-in for Unity's engine, not Unity's code: only the members the game's scripts call.
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        /// <summary>Takes a component off its object, or an object out of the scene; null is ignored.</summary>
        public static void Destroy(Object obj) {
            if (obj is Component c) c.gameObject.components.Remove(c);
            else if (obj is GameObject go) GameObject.scene.Remove(go);
        }

        /// <summary>Clones a GameObject with its components and their field values into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            var source = (GameObject)original;
            var clone = new GameObject(source.name + "(Clone)");
            clone.SetActive(false);
            clone.tag = source.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var c in source.components) {
                if (c is Transform) continue;
                var copy = (Component)c.MemberwiseClone();
                if (copy is MonoBehaviour m) m.awoken = m.started = false;
                clone.Attach(copy);
            }
            clone.SetActive(source.activeSelf);
            return clone;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour {
        internal bool awoken, started;

        internal void Wake() {
            if (!awoken) {
                awoken = true;
                Send("Awake", null);
            }
            Send("OnEnable", null);
        }

        /// <summary>Calls the message by name, private or public, as the engine does.</summary>
        internal void Send(string message, object value) {
            var m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Collider : Component { }
    public class MeshRenderer : Component { }
    public class MeshFilter : Component { }

    public enum CameraClearFlags { Color, Nothing }

    public class Camera : Behaviour {
        public CameraClearFlags clearFlags;
    }
}
