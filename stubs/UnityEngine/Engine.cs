// Stand-in for the Unity host, not Unity's code: the least that lets a scene of the game's scripts play.
using System.Collections.Generic;

namespace UnityEngine {
    public static class Engine {
        /// <summary>Plays one frame: Start once on each behaviour not yet started, then Update on each.</summary>
        public static void PlayFrame(float deltaTime) {
            Time.deltaTime = deltaTime;
            var live = new List<MonoBehaviour>();
            foreach (var go in GameObject.scene.ToArray())
                if (go.activeSelf)
                    foreach (var c in go.components) if (c is MonoBehaviour m) live.Add(m);
            foreach (var m in live) {
                if (m.started) continue;
                m.started = true;
                m.Send("Start", null);
            }
            foreach (var m in live) m.Send("Update", null);
        }

        /// <summary>Makes the object a prefab asset that Resources.Load finds: out of the scene, frames and Find.</summary>
        public static void Register(string path, GameObject prefab) {
            GameObject.scene.Remove(prefab);
            Resources.assets[path] = prefab;
        }

        /// <summary>Empties the scene and the registered assets.</summary>
        public static void Clear() {
            GameObject.scene.Clear();
            Resources.assets.Clear();
        }
    }
}
