using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests : SceneTest
{
    [Fact]
    public void AnEnemyMovesTowardThePlayerAndTurnsItsLocalXToIt()
    {
        new GameObject("Player").transform.position = new Vector3(0, 0, 10);
        var enemy = Make<EnemyMovement>("Enemy");
        enemy.speed = 2;
        Engine.Step(0.5f);
        Assert.True(enemy.transform.position == new Vector3(0, 0, 1));
        Assert.True(enemy.transform.right == new Vector3(0, 0, 1));
    }

    [Fact]
    public void OnlyABulletContactRemovesTheEnemyAndTheBullet()
    {
        var enemy = Make<EnemyDestroy>("Enemy");
        enemy.gameObject.AddComponent<Collider>();
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider>();
        Engine.Step(0.1f);
        Assert.Contains(enemy.gameObject, Engine.scene);
        Assert.Contains(player, Engine.scene);

        var bullet = new GameObject("Bullet") { tag = "Bullet" };
        bullet.AddComponent<Collider>();
        Engine.Step(0.1f);
        Assert.DoesNotContain(enemy.gameObject, Engine.scene);
        Assert.DoesNotContain(bullet, Engine.scene);
    }

    [Fact]
    public void WavesComeAfter15SecondsThenEvery10AndGrowWithTheLevel()
    {
        var spawner = Make<SpawnEnemy1>("Spawner");
        spawner.Leveltext = Make<Text>("Level");
        var enemy = Engine.Prefab(new GameObject("Enemy") { tag = "Enemy" });
        spawner.enemy1 = spawner.enemy2 = spawner.enemy3 = spawner.enemy4 = spawner.enemy5 = enemy;
        spawner.enemy6 = spawner.enemy7 = spawner.enemy8 = spawner.enemy9 = enemy;
        int Enemies() => Engine.scene.Count(o => o.tag == "Enemy");

        Engine.Step(14);
        Assert.Equal(0, Enemies());
        Engine.Step(1);
        Assert.Equal(10, Enemies());
        Engine.Step(9);
        Assert.Equal("Level : 1", spawner.Leveltext.text);
        Assert.Equal(10, Enemies());
        Engine.Step(1);
        Assert.Equal(20, Enemies());

        int Wave(int level)
        {
            (spawner.level, spawner.targetTime) = (level - 1, 0);
            int before = Enemies();
            Engine.Step(0.1f);
            return Enemies() - before;
        }
        Assert.Equal(14, Wave(5));
        Assert.Equal(20, Wave(8));
        Assert.Equal(58, Wave(10));
    }
}
