/*
 * Drives the enemy and spawner scripts through engine frames and checks where an enemy heads, what
 * removes it and how many enemies each wave brings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests : SceneTest
{
    static int Enemies() => Engine.scene.Count(o => o.tag == "Enemy");

    [Fact]
    public void AnEnemyMovesTowardThePlayerAndTurnsItsLocalXToIt()
    {
        Tagged("Player").transform.position = new Vector3(0, 0, 10);
        var enemy = Make<EnemyMovement>("Enemy");
        enemy.speed = 2;
        // Speed 2 over a 0.5 s frame is 1 unit, so the enemy starts at the origin and ends at (0,
        // 0, 1), with its local x turned toward the player.
        Engine.Step(0.5f);
        Assert.True(enemy.transform.position == new Vector3(0, 0, 1));
        Assert.True(enemy.transform.right == new Vector3(0, 0, 1));
    }

    [Fact]
    public void OnlyABulletContactRemovesTheEnemyAndTheBullet()
    {
        var enemy = Make<EnemyDestroy>("Enemy").gameObject;
        enemy.AddComponent<Collider>();
        Tagged("Player").AddComponent<Collider>();
        Engine.Step(0.1f);
        Assert.Equal(2, Engine.scene.Count);

        // All colliders sit at the origin, so the bullet's contacts are the new ones. The
        // enemy–player contact began a frame earlier and does not fire again.
        Tagged("Bullet").AddComponent<Collider>();
        Engine.Step(0.1f);
        Assert.Equal("Player", Assert.Single(Engine.scene).name);
    }

    [Fact]
    public void WavesComeAfter15SecondsThenEvery10AndGrowWithTheLevel()
    {
        var spawner = Make<SpawnEnemy1>("Spawner");
        spawner.Leveltext = Make<Text>("Level");
        var enemy = Engine.Prefab(Tagged("Enemy"));
        (spawner.enemy1, spawner.enemy2, spawner.enemy3, spawner.enemy4, spawner.enemy5) = (enemy, enemy, enemy, enemy, enemy);
        (spawner.enemy6, spawner.enemy7, spawner.enemy8, spawner.enemy9) = (enemy, enemy, enemy, enemy);

        // With frames of 14, 1, 9 and 1 s, the first wave comes at 15 s and the second at 25 s.
        Engine.Step(14);
        Assert.Equal(0, Enemies());
        Engine.Step(1);
        Assert.Equal(10, Enemies());
        Engine.Step(9);
        Assert.Equal(10, Enemies());
        Assert.Equal("Level : 1", spawner.Leveltext.text);
        Engine.Step(1);
        Assert.Equal(20, Enemies());

        // Setting the level one below and targetTime to zero makes the next frame spawn a wave.
        // The count of new enemies is returned.
        int Wave(int level)
        {
            (spawner.level, spawner.targetTime) = (level - 1, 0);
            int before = Enemies();
            Engine.Step(0.1f);
            return Enemies() - before;
        }
        Assert.Equal(new[] { 14, 20, 58 }, new[] { 5, 8, 10 }.Select(Wave));
    }
}
