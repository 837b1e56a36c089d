/*
 * Pages through the tutorial with continue clicks and checks, page by page, which controls work
 * and which parts are shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : SceneTest
{
    readonly TutorialManager tutorial;

    public TutorialTests()
    {
        tutorial = Make<TutorialManager>("Tutorial");
        (tutorial.introtext, tutorial.timertext) = (Make<Text>("Intro"), Make<Text>("Timer"));
        (tutorial.continuebutton, tutorial.shoot) = (Make<Button>("Continue"), Make<Button>("Shoot"));
        // Player and arm share one transform, so moving and shooting act on the same object.
        tutorial.playertransform = tutorial.arm = new GameObject("Player").transform;
        tutorial.speed = 2;
        tutorial.bullet = Engine.Prefab(new GameObject("Bullet")).AddComponent<Rigidbody>();
        tutorial.monsterexample = new GameObject("Monster");
        tutorial.monsterexample.SetActive(false);
        // One frame runs Start before the first page.
        Engine.Step(0.5f);
    }

    /// <summary>
    /// A continue click and a frame: the next page shows a text of its own.
    /// </summary>
    void Page()
    {
        string text = tutorial.introtext.text;
        tutorial.continuebutton.onClick.Invoke();
        Engine.Step(0.5f);
        Assert.NotEqual(text, tutorial.introtext.text);
    }

    [Fact]
    public void EachClickShowsTheNextPageAndItsControlsThenMapOne()
    {
        Assert.Equal(new[] { false, false }, Shown(tutorial.shoot, tutorial.timertext));
        // The phone is tilted both forward and sideways. Page one only moves the player (one unit,
        // facing unchanged), and page two only turns it (5°, staying put).
        Input.acceleration = new Vector3(0.5f, 0, -1);
        Page();
        Assert.True(tutorial.playertransform.position == new Vector3(1, 0, 0));
        Assert.True(tutorial.playertransform.right == new Vector3(1, 0, 0));
        Page();
        Assert.True(tutorial.playertransform.position == new Vector3(1, 0, 0));
        Assert.True(tutorial.playertransform.right == Turned(5));

        // The phone is held flat from here, so later pages neither move nor turn the player.
        Input.acceleration = new Vector3(0, 0, 0);
        Page();
        Assert.True(tutorial.shoot.gameObject.activeSelf);
        tutorial.shoot.onClick.Invoke();
        Assert.NotNull(GameObject.Find("Bullet(Clone)"));
        Page();
        Assert.True(tutorial.monsterexample.activeSelf);
        Assert.False(tutorial.timertext.gameObject.activeSelf);
        Page();
        Assert.True(tutorial.timertext.gameObject.activeSelf);
        // The sixth page still asks for no scene; the next click and frame ask for index 1.
        Page();
        Assert.Null(SceneManager.requested);
        tutorial.continuebutton.onClick.Invoke();
        Engine.Step(0.5f);
        Assert.Equal(1, SceneManager.requested);
    }

    [Fact]
    public void FromPageFourATiltTurnsOnceAsInTheGame()
    {
        for (int page = 0; page < 4; page++)
        {
            Page();
        }
        // After four pages, a half-second sideways tilt turns 5°, the same as in PlayerTests and
        // not twice that.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Engine.Step(0.5f);
        Assert.True(tutorial.playertransform.right == Turned(5));
    }
}
