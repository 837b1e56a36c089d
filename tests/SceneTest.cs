using System;
using UnityEngine;
using Xunit;

// The scene, the saved settings and the device are shared by every script, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty scene and builds its objects as a scene would hold them.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.NewScene();
        Input.acceleration = new Vector3(0, 0, 0);
        Input.axes.Clear();
    }

    protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Local x after a turn by the given degrees about up.
    /// </summary>
    protected static Vector3 Turned(float degrees) => new Vector3(MathF.Cos(degrees * MathF.PI / 180), 0, -MathF.Sin(degrees * MathF.PI / 180));
}
