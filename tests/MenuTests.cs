using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartShowsTheMapsAndEachButtonAsksForItsScene()
    {
        var menu = Make<StartGame>("Menu");
        menu.StartButton = Make<Button>("Start");
        menu.Map1Button = Make<Button>("Map 1");
        menu.Map2Button = Make<Button>("Map 2");
        menu.Tutorial = Make<Button>("Tutorial");
        menu.anim = menu.gameObject.AddComponent<Animator>();

        Engine.Step(0.02f);
        Assert.False(menu.Map1Button.gameObject.activeSelf || menu.Map2Button.gameObject.activeSelf || menu.Tutorial.gameObject.activeSelf);

        menu.StartButton.onClick.Invoke();
        Assert.Equal("MoveStartCamera", menu.anim.state);
        Assert.True(menu.Map1Button.gameObject.activeSelf && menu.Map2Button.gameObject.activeSelf && menu.Tutorial.gameObject.activeSelf);
        Assert.False(menu.StartButton.gameObject.activeSelf);

        menu.Map1Button.onClick.Invoke();
        Assert.Equal(1, SceneManager.requested);
        menu.Map2Button.onClick.Invoke();
        Assert.Equal(2, SceneManager.requested);
        menu.Tutorial.onClick.Invoke();
        Assert.Equal(3, SceneManager.requested);
    }

    [Fact]
    public void ResetButtonsRestartTheirMapAndTheLevelSwitchGoesToTheMenu()
    {
        var map1 = Make<Reset>("Reset");
        (map1.died, map1.reset, map1.SwitchLevel) = (Make<Button>("Died"), Make<Button>("Reset"), Make<Button>("Switch"));
        var map2 = Make<ResetMap2>("Reset");
        (map2.died, map2.reset, map2.SwitchLevel) = (Make<Button>("Died"), Make<Button>("Reset"), Make<Button>("Switch"));
        Engine.Step(0.02f);

        map1.died.onClick.Invoke();
        Assert.Equal("MainScene", SceneManager.requested);
        map1.SwitchLevel.onClick.Invoke();
        Assert.Equal(0, SceneManager.requested);
        map1.reset.onClick.Invoke();
        Assert.Equal("MainScene", SceneManager.requested);

        map2.died.onClick.Invoke();
        Assert.Equal(2, SceneManager.requested);
        map2.SwitchLevel.onClick.Invoke();
        Assert.Equal(0, SceneManager.requested);
        map2.reset.onClick.Invoke();
        Assert.Equal(2, SceneManager.requested);
    }
}
