using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scene, the saved settings and the device are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty scene, with the phone held flat.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.NewScene();
        Input.acceleration = new Vector3(0, 0, 0);
    }

    protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static GameObject Tagged(string tag) => new GameObject(tag) { tag = tag };

    protected static bool[] Shown(params Component[] parts) => parts.Select(p => p.gameObject.activeSelf).ToArray();

    /// <summary>
    /// Clicks the button and returns the scene then asked for.
    /// </summary>
    protected static object Click(Button button)
    {
        button.onClick.Invoke();
        return SceneManager.requested;
    }

    /// <summary>
    /// Local x after a turn by the given degrees about up.
    /// </summary>
    protected static Vector3 Turned(float degrees) => new Vector3(MathF.Cos(degrees * MathF.PI / 180), 0, -MathF.Sin(degrees * MathF.PI / 180));
}
