/*
 * Checks the shoot button and the bullet's flight: where the bullet spawns, its upward force, the
 * direction it keeps and what stops it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShootingTests : SceneTest
{
    [Fact]
    public void TheShootButtonSpawnsABulletAtTheShooterWithAnUpwardForce()
    {
        var gun = Make<ShootBullet>("Player");
        gun.transform.position = new Vector3(3, 0, 0);
        (gun.arm, gun.shootbutton) = (gun.transform, Make<Button>("Shoot"));
        // The template leaves the scene. Its clone is named Bullet(Clone) and joins the scene, so
        // Find sees it.
        gun.bullet = Engine.Prefab(new GameObject("Bullet")).AddComponent<Rigidbody>();
        Engine.Step(0.1f);

        gun.shootbutton.onClick.Invoke();
        var clone = GameObject.Find("Bullet(Clone)").transform;
        Assert.True(clone.position == new Vector3(3, 0, 0));
        Assert.True(clone.GetComponent<Rigidbody>().force == new Vector3(0, 100, 0));
        Assert.True(gun.shot);
    }

    [Fact]
    public void ABulletKeepsThePlayersFacingAndOnlyAnUntaggedObjectStopsIt()
    {
        var player = new GameObject("Player");
        player.transform.Rotate(0, 90, 0);
        var bullet = Make<Shoot>("Bullet").gameObject;
        bullet.AddComponent<Collider>();
        Engine.Step(0.1f);
        // Turned(90) is (0, 0, −1), so the bullet covers 2 units in a 0.1 s frame along the
        // player's local x.
        Assert.True(bullet.transform.position == Turned(90) * 2);

        // The second turn is ignored: the bullet keeps the heading it first took.
        player.transform.Rotate(0, 90, 0);
        Tagged("Enemy").AddComponent<Collider>().transform.position = Turned(90) * 4;
        Engine.Step(0.1f);
        Assert.True(bullet.transform.position == Turned(90) * 4);

        // The bullet reaches the untagged wall at −6. The enemy at −4 is now 2 away, beyond the
        // two radii.
        new GameObject("Wall").AddComponent<Collider>().transform.position = Turned(90) * 6;
        Engine.Step(0.1f);
        Assert.DoesNotContain(bullet, Engine.scene);
    }
}
