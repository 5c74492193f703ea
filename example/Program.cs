// The example does the engine's part: it builds a level from the scripts in src/ as its scene would,
// sends them Start, Update, FixedUpdate and their contacts through the stand-in of the engine in
// stubs/UnityEngine, and prints what the scripts computed.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

// Plays a short run of the game from outside the engine. It loads the menu and presses play, then
// builds the player, camera, gun, enemy and pistol pickup by hand, filling their fields as a scene
// would. Send gives a message to every active object. Frames runs Update, then FixedUpdate, and
// moves Time.time on. Report prints the player's state, the ammo left and the enemy's state.
// Nothing here simulates physics, so this script moves the bullets and sends the touches itself.
SceneManager.scenesInBuild.AddRange(new[] { "Menu", "Level1" });
SceneManager.LoadScene("Menu");
// play is expected to load the next scene, Level1, which destroys every object made so far, this
// button included; so the level is built only after it.
new GameObject("Play button").AddComponent<BtnPlay>().play();
Console.WriteLine("Play pressed on the menu: the scene is now " + SceneManager.GetActiveScene().name);

var player = new GameObject("Player") { tag = "Player" };
var body = player.AddComponent<Rigidbody2D>();
var playerCollider = player.AddComponent<Collider2D>();
var cam = new GameObject("Main Camera").AddComponent<Camera>();
cam.transform.position = new Vector3(0f, 0f, -10f);
cam.gameObject.AddComponent<camerafollow>().player = player.transform;
var movement = player.AddComponent<Movement>();
movement.rb = body;
movement.cam = cam;

var bulletPrefab = Prefab("Bullet");
bulletPrefab.AddComponent<Rigidbody2D>();
bulletPrefab.AddComponent<Bullet>().effect = Prefab("Hit effect");
var firePoint = new GameObject("Fire point");
var shooting = player.AddComponent<Shooting>();
shooting.Pistolfire = firePoint.transform;
shooting.bulletprefab = bulletPrefab;
shooting.ShootSound = new GameObject("Shot sound").AddComponent<AudioSource>();
shooting.NoAmmo = new GameObject("No ammo sound").AddComponent<AudioSource>();
var icons = Enumerable.Range(1, 12).Select(i => new GameObject("Ammo " + i)).ToArray();
// ammo is not public, so the twelve icons go in by reflection; each shot hides one, and Report
// counts those still shown.
typeof(Shooting).GetField("ammo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(shooting, icons);
var playerHP = player.AddComponent<PlayerHP>();
playerHP.gameover = new GameObject("Game over");
playerHP.deadeffect = Prefab("Player death");
var inventory = player.AddComponent<Inventory>();
var sprite = player.AddComponent<SpriteRenderer>();

var enemy = new GameObject("Enemy") { tag = "Enemy" };
enemy.transform.position = new Vector3(8f, 6f, 0f);
enemy.AddComponent<Rigidbody2D>();
enemy.AddComponent<AudioSource>();
var chaser = enemy.AddComponent<Enemy>();
chaser.player = player.transform;
chaser.speed = 1f;
chaser.range = 3f;
chaser.arrow = new GameObject("Arrow");
chaser.dialog = new GameObject("Enemy dialog");
chaser.deadeffect = Prefab("Enemy death");

var pickup = new GameObject("Pistol pickup");
pickup.transform.position = new Vector3(2f, 0f, 0f);
pickup.AddComponent<AudioSource>();
var pick = pickup.AddComponent<Pick>();
pick.dialog = new GameObject("Pickup hint");
pick.pistol = new GameObject("Pistol icon");
pick.pistol.SetActive(false);

Send("Start");
Report("Level started");

Input.SetAxis("Horizontal", 1f);
Frames(20);
Input.SetAxis("Horizontal", 0f);
Report("Walked right for 20 frames");
// Twenty frames at 0.1 a frame (the step the Movement test expects) bring the player from x 0 to
// about 2, where the pickup stands, so the touch is sent here.
if (Vector2.Distance(player.transform.position, pickup.transform.position) < 0.5f)
    pickup.SendMessage("OnTriggerEnter2D", playerCollider);
Report("Touched the pistol pickup");

// Twelve shots match the twelve icons. The loop ends early once the enemy is destroyed, which at
// 30 of 100 hp a hit (the tests' numbers) comes on the fourth hit.
for (int shot = 1; shot <= 12 && chaser; shot++)
{
    // ScreenToWorldPoint adds the camera position back, so the aim lands on the enemy wherever the
    // camera has followed the player.
    Input.mousePosition = enemy.transform.position - cam.transform.position;
    // One idle frame lets Movement turn the player toward the mouse; Frames copies that rotation
    // to the fire point at the start of the next frame, before the shot.
    Frames(1);
    Input.SetButtonDown("Fire1", true);
    Frames(1);
    Input.SetButtonDown("Fire1", false);
    var bullet = Object.FindObjectsOfType<Bullet>().Last();
    var bulletBody = bullet.GetComponent<Rigidbody2D>();
    // At 20 units a second a bullet moves 0.4 a step, so it comes within the 0.5 hit distance; the
    // 100 steps bound a bullet that never gets close.
    for (int step = 0; step < 100 && Vector2.Distance(bullet.transform.position, enemy.transform.position) > 0.5f; step++)
        bullet.transform.position += (Vector3)(bulletBody.velocity * Time.fixedDeltaTime);
    bullet.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(enemy));
    Report("Shot " + shot + " hit the enemy");
}

GameObject Prefab(string name)
{
    var prefab = new GameObject(name);
    prefab.SetActive(false);
    return prefab;
}

void Send(string message)
{
    foreach (var transform in Object.FindObjectsOfType<Transform>())
        if (transform.gameObject.activeSelf) transform.gameObject.SendMessage(message);
}

void Frames(int count)
{
    for (int i = 0; i < count; i++)
    {
        firePoint.transform.position = player.transform.position;
        firePoint.transform.rotation = player.transform.rotation;
        Send("Update");
        Send("FixedUpdate");
        Time.time += Time.deltaTime;
    }
}

void Report(string step)
{
    Vector3 at = player.transform.position;
    Console.WriteLine($"{step}: player at ({at.x:0.00}, {at.y:0.00}) facing {body.rotation:0.0} deg, " +
        $"pistols {inventory.pistol}, sprite {(sprite.sprite ? sprite.sprite.name : "none")}, " +
        $"ammo {icons.Count(icon => icon.activeSelf)}, enemy hp {chaser.hp}, alive {(bool)chaser}, arrow shown {chaser.arrow.activeSelf}");
}
