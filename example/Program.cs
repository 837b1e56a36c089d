// The start: plays the engine's part. It builds the objects that the scenes would hold, with the game's
// own scripts on them, and runs frames through the Unity stand-in, tilting the phone and clicking.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

const float step = 0.02f;

// The start menu: Start, then Map 1.
var menu = Make<StartGame>("Menu");
menu.StartButton = Make<Button>("Start");
menu.Map1Button = Make<Button>("Map 1");
menu.Map2Button = Make<Button>("Map 2");
menu.Tutorial = Make<Button>("Tutorial");
menu.anim = menu.gameObject.AddComponent<Animator>();
Engine.Step(step);
menu.StartButton.onClick.Invoke();
menu.Map1Button.onClick.Invoke();
Console.WriteLine("Menu: scene asked for: " + SceneManager.requested);

// Map one.
Engine.NewScene();
var player = Make<Movement>("Player");
player.gameObject.tag = "Player";
player.speed = 2;
player.youdied = Make<Image>("You died");
player.diedbutton = Make<Button>("Died");
player.TimerText = Make<Text>("Timer");
player.youdiedtext = Make<Text>("You died text");
player.Settings = Make<Button>("Settings");
player.NewBest = Make<Text>("Best");
player.gameObject.AddComponent<Collider>();
var gun = player.gameObject.AddComponent<ShootBullet>();
gun.shootbutton = Make<Button>("Shoot");
gun.arm = player.transform;
gun.bullet = Make<Rigidbody>("Bullet");
gun.bullet.gameObject.tag = "Bullet";
gun.bullet.gameObject.AddComponent<Shoot>();
gun.bullet.gameObject.AddComponent<Collider>().radius = 0.2f;
Engine.Prefab(gun.bullet.gameObject);

var spawner = Make<SpawnEnemy1>("Spawner");
spawner.Leveltext = Make<Text>("Level");
spawner.enemy1 = spawner.enemy4 = spawner.enemy7 = Enemy(40, 0);
spawner.enemy2 = spawner.enemy5 = spawner.enemy8 = Enemy(10, 25);
spawner.enemy3 = spawner.enemy6 = spawner.enemy9 = Enemy(0, -25);

var reset = Make<Reset>("Reset");
reset.died = player.diedbutton;
reset.reset = Make<Button>("Reset");
reset.SwitchLevel = Make<Button>("Switch level");

// The phone tilted forward, a shot every second, until an enemy reaches the player or two minutes pass.
Input.acceleration = new Vector3(0, 0, -0.5f);
for (int frame = 1; player.gameObject.activeSelf && frame <= 6000; frame++)
{
    if (frame % 50 == 0)
    {
        gun.shootbutton.onClick.Invoke();
    }
    Engine.Step(step);
    if (frame % 250 == 0)
    {
        Console.WriteLine($"{player.TimerText.text}  {spawner.Leveltext.text}  enemies alive: {Engine.scene.Count(o => o.tag == "Enemy")}");
    }
}
Console.WriteLine($"Death UI shows: {player.youdied.gameObject.activeSelf && player.diedbutton.gameObject.activeSelf}");
Console.WriteLine(player.NewBest.text);
player.diedbutton.onClick.Invoke();
Console.WriteLine("Died button: scene asked for: " + SceneManager.requested);

static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

static GameObject Enemy(float x, float z)
{
    var enemy = Make<EnemyMovement>("Enemy");
    enemy.gameObject.tag = "Enemy";
    enemy.speed = 1.5f;
    enemy.transform.position = new Vector3(x, 0, z);
    enemy.gameObject.AddComponent<EnemyDestroy>();
    enemy.gameObject.AddComponent<Collider>();
    return Engine.Prefab(enemy.gameObject);
}
