using UnityEngine;

// The stand-in's scene is static, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, and builds it as the engine would load it.</summary>
public abstract class Scene {
    protected Scene() {
        Engine.Clear();
    }

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0, bool active = true) {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        go.SetActive(active);
        return go;
    }

    protected static void Frames(int count, float deltaTime) {
        for (int i = 0; i < count; i++) Engine.PlayFrame(deltaTime);
    }
}
