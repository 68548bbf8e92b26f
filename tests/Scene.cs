using UnityEngine;

// The stand-in's scene is static, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene.</summary>
public abstract class Scene {
    protected Scene() {
        Engine.Clear();
    }
}
