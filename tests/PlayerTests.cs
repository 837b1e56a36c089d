/*
 * Checks the phone and keyboard movement scripts: the timer and best score, tilt steering, the
 * death UI on enemy contact, and keyboard axes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest
{
    readonly Movement player;

    /// <summary>
    /// Runs for each test after the base constructor has emptied the scene, so every test gets a
    /// fresh player.
    /// </summary>
    public PlayerTests()
    {
        player = Make<Movement>("Player");
        player.speed = 2;
        (player.youdied, player.diedbutton, player.Settings) = (Make<Image>("You died"), Make<Button>("Died"), Make<Button>("Settings"));
        (player.TimerText, player.youdiedtext, player.NewBest) = (Make<Text>("Timer"), Make<Text>("You died text"), Make<Text>("Best"));
        player.gameObject.AddComponent<Collider>();
    }

    [Fact]
    public void TheTimerRunsAndTheBestTimeIsKept()
    {
        // Saved settings outlive each test, so the best time is reset first.
        PlayerPrefs.SetFloat("timerbest", 0);
        Engine.Step(0.5f);
        Engine.Step(0.5f);
        Assert.Equal("Time: 1", player.TimerText.text);
        Assert.Equal("Best Score: 1", player.NewBest.text);

        // A saved best of 100 beats the timer's 1.5 s, so 100 stays shown.
        PlayerPrefs.SetFloat("timerbest", 100);
        Engine.Step(0.5f);
        Assert.Equal("Best Score: 100", player.NewBest.text);
    }

    [Fact]
    public void AForwardTiltMovesAlongLocalXAndASidewaysTiltTurns()
    {
        Input.acceleration = new Vector3(0, 0, -1);
        // A full forward tilt for half a second at speed 2 is expected to move the player exactly
        // one unit along local x.
        Engine.Step(0.5f);
        Assert.True(player.transform.position == new Vector3(1, 0, 0));

        Input.acceleration = new Vector3(0.5f, 0, 0);
        Engine.Step(0.5f);
        Assert.True(player.transform.right == Turned(5));
        Assert.True(player.transform.position == new Vector3(1, 0, 0));
    }

    [Fact]
    public void AnEnemyContactShowsTheDeathUIAndStopsTheTimer()
    {
        Engine.Step(0.5f);
        Assert.Equal(new[] { false, false, false }, Shown(player.youdied, player.diedbutton, player.Settings));

        Tagged("Enemy").AddComponent<Collider>();
        Engine.Step(0.5f);
        Assert.Equal(new[] { true, true, true, false }, Shown(player.youdied, player.diedbutton, player.youdiedtext, player));
        Engine.Step(0.5f);
        // Contact begins after the second frame's Update, which brought the timer to 1. The
        // player's object is then inactive, so its Update no longer runs and the timer stays at 1.
        Assert.Equal(1, player.timer);
        Assert.Equal(0, Click(player.Settings));
    }

    [Fact]
    public void KeyboardAxesTurnAndMoveAlongLocalX()
    {
        var computer = Make<ComputerMovement>("Computer");
        // Input.axes is never cleared between tests, so both axes are set here.
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 0;
        Engine.Step(0.1f);
        Assert.True(computer.transform.position == new Vector3(1.5f, 0, 0));

        (Input.axes["Vertical"], Input.axes["Horizontal"]) = (0, 0.6f);
        Engine.Step(0.1f);
        Assert.True(computer.transform.right == Turned(9));
    }
}
