using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    public MenuTests() => Engine.NewScene();

    [Fact]
    public void StartShowsTheMapsAndEachButtonAsksForItsScene()
    {
        var menu = new GameObject("Menu").AddComponent<StartGame>();
        menu.StartButton = new GameObject("Start").AddComponent<Button>();
        menu.Map1Button = new GameObject("Map 1").AddComponent<Button>();
        menu.Map2Button = new GameObject("Map 2").AddComponent<Button>();
        menu.Tutorial = new GameObject("Tutorial").AddComponent<Button>();
        menu.anim = menu.gameObject.AddComponent<Animator>();

        Engine.Step(0.02f);
        Assert.False(menu.Map1Button.gameObject.activeSelf || menu.Map2Button.gameObject.activeSelf || menu.Tutorial.gameObject.activeSelf);

        menu.StartButton.onClick.Invoke();
        Assert.Equal("MoveStartCamera", menu.anim.state);
        Assert.True(menu.Map1Button.gameObject.activeSelf && menu.Map2Button.gameObject.activeSelf && menu.Tutorial.gameObject.activeSelf);
        Assert.False(menu.StartButton.gameObject.activeSelf);

        menu.Map2Button.onClick.Invoke();
        Assert.Equal(2, SceneManager.requested);
    }
}
