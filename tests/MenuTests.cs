/*
 * Clicks the start menu, the two reset scripts and the cube's toggle, and reads each click's
 * outcome from the scene SceneManager last recorded.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartShowsTheMapsAndEachButtonAsksForItsScene()
    {
        var menu = Make<StartGame>("Menu");
        (menu.StartButton, menu.Map1Button, menu.Map2Button, menu.Tutorial) = (Make<Button>("Start"), Make<Button>("Map 1"), Make<Button>("Map 2"), Make<Button>("Tutorial"));
        menu.anim = menu.gameObject.AddComponent<Animator>();
        // One frame runs every Start, and after it the three choice buttons are hidden.
        Engine.Step(0.02f);
        Assert.Equal(new[] { false, false, false }, Shown(menu.Map1Button, menu.Map2Button, menu.Tutorial));

        menu.StartButton.onClick.Invoke();
        Assert.Equal("MoveStartCamera", menu.anim.state);
        Assert.Equal(new[] { true, true, true, false }, Shown(menu.Map1Button, menu.Map2Button, menu.Tutorial, menu.StartButton));
        // Click reads SceneManager.requested right after its own click, so each entry belongs to
        // its button.
        Assert.Equal(new object[] { 1, 2, 3 }, new[] { menu.Map1Button, menu.Map2Button, menu.Tutorial }.Select(Click));
    }

    [Fact]
    public void ResetButtonsRestartTheirMapAndTheLevelSwitchGoesToTheMenu()
    {
        var map1 = Make<Reset>("Reset");
        (map1.died, map1.reset, map1.SwitchLevel) = (Make<Button>("Died"), Make<Button>("Reset"), Make<Button>("Switch"));
        var map2 = Make<ResetMap2>("Reset");
        (map2.died, map2.reset, map2.SwitchLevel) = (Make<Button>("Died"), Make<Button>("Reset"), Make<Button>("Switch"));
        Engine.Step(0.02f);
        // Map 1 restarts by the name MainScene and Map 2 by index 2; both level switches ask for
        // index 0.
        Assert.Equal(new object[] { "MainScene", "MainScene", 0, 2, 2, 0 },
            new[] { map1.died, map1.reset, map1.SwitchLevel, map2.died, map2.reset, map2.SwitchLevel }.Select(Click));
    }

    [Fact]
    public void TheCubeSpinsAboutUpAndTheToggleReversesIt()
    {
        var cube = Make<SpinningCube>("Cube");
        Engine.Step(0.5f);
        // Turned(10) is local x after a 10° turn about up. A turn of 10° in 0.5 s is 20° per
        // second, and after the toggle one second gives 10 − 20 = −10°.
        Assert.True(cube.transform.right == Turned(10));

        cube.ToggleRotationDirection();
        Engine.Step(1);
        Assert.True(cube.transform.right == Turned(-10));
    }
}
