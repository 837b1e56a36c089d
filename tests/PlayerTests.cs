using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest
{
    static Movement TiltPlayer()
    {
        var player = Make<Movement>("Player");
        player.speed = 2;
        player.youdied = Make<Image>("You died");
        player.diedbutton = Make<Button>("Died");
        player.TimerText = Make<Text>("Timer");
        player.youdiedtext = Make<Text>("You died text");
        player.Settings = Make<Button>("Settings");
        player.NewBest = Make<Text>("Best");
        player.gameObject.AddComponent<Collider>();
        return player;
    }

    [Fact]
    public void TimerRunsAndTheBestTimeIsKept()
    {
        PlayerPrefs.SetFloat("timerbest", 0);
        var player = TiltPlayer();
        Engine.Step(0.5f);
        Engine.Step(0.5f);
        Assert.Equal("Time: 1", player.TimerText.text);
        Assert.Equal(1, PlayerPrefs.GetFloat("timerbest"));
        Assert.Equal("Best Score: 1", player.NewBest.text);

        PlayerPrefs.SetFloat("timerbest", 100);
        Engine.Step(0.5f);
        Assert.Equal(100, PlayerPrefs.GetFloat("timerbest"));
        Assert.Equal("Best Score: 100", player.NewBest.text);
    }

    [Fact]
    public void ForwardTiltMovesAlongLocalXAndSidewaysTiltTurns()
    {
        var player = TiltPlayer();
        Input.acceleration = new Vector3(0, 0, -1);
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
        var player = TiltPlayer();
        Engine.Step(0.5f);
        Assert.False(player.youdied.gameObject.activeSelf || player.diedbutton.gameObject.activeSelf || player.Settings.gameObject.activeSelf);

        var enemy = new GameObject("Enemy") { tag = "Enemy" };
        enemy.AddComponent<Collider>();
        Engine.Step(0.5f);
        Assert.True(player.youdied.gameObject.activeSelf && player.diedbutton.gameObject.activeSelf && player.youdiedtext.gameObject.activeSelf);
        Assert.False(player.gameObject.activeSelf);
        Engine.Step(0.5f);
        Assert.Equal(1, player.timer);

        player.Settings.onClick.Invoke();
        Assert.Equal(0, SceneManager.requested);
    }

    [Fact]
    public void KeyboardAxesTurnAndMoveAlongLocalX()
    {
        var player = Make<ComputerMovement>("Player");
        Input.axes["Vertical"] = 1;
        Engine.Step(0.1f);
        Assert.True(player.transform.position == new Vector3(1.5f, 0, 0));

        Input.axes["Vertical"] = 0;
        Input.axes["Horizontal"] = 0.6f;
        Engine.Step(0.1f);
        Assert.True(player.transform.right == Turned(9));
    }

    [Fact]
    public void TheCubeSpinsAboutUpAndTheToggleReversesIt()
    {
        var cube = Make<SpinningCube>("Cube");
        Engine.Step(0.5f);
        Assert.True(cube.transform.right == Turned(10));

        cube.ToggleRotationDirection();
        Engine.Step(1);
        Assert.True(cube.transform.right == Turned(-10));
    }
}
