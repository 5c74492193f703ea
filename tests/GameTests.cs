// Each test plays the engine's part for a few scripts: it builds GameObjects, fills their fields as
// the inspector would, and sends their messages through the stand-in of the engine.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The stand-in's Input, Time and scenes are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh Menu scene. xUnit makes a new instance for every test, and the
/// constructor resets Input, Time and the scene list, which are static and so outlive a test.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        Time.time = 0f;
        // Patrol's test sets deltaTime to 0.1, so both steps go back to 0.02 here.
        Time.deltaTime = Time.fixedDeltaTime = 0.02f;
        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 0f);
        Input.SetButtonDown("Fire1", false);
        Input.SetKeyDown(KeyCode.Space, false);
        Input.mousePosition = new Vector3(0f, 0f, 0f);
        SceneManager.scenesInBuild.Clear();
        // The order fixes the build indices (Menu 0, Level1 1, Level2 2, Settingpage 3), which the
        // next-scene buttons rely on.
        SceneManager.scenesInBuild.AddRange(new[] { "Menu", "Level1", "Level2", "Settingpage" });
        // Loading destroys whatever the last test left alive, so FindObjectsOfType and Count see
        // only this test's objects.
        SceneManager.LoadScene("Menu");
    }

    static GameObject Make(string tag = "Untagged", float x = 0f, float y = 0f)
    {
        var gameObject = new GameObject(tag) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, 0f);
        return gameObject;
    }

    static GameObject Hidden()
    {
        // An inactive template, as a prefab would be; Instantiate's copies start active and keep
        // its name.
        var prefab = Make("Prefab");
        prefab.SetActive(false);
        return prefab;
    }

    static GameObject[] Many(int count) => Enumerable.Range(0, count).Select(i => Make()).ToArray();

    /// <summary>
    /// Set and Get reach non-public instance fields; a misspelled name makes GetField return null
    /// and the call throw.
    /// </summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    static object Get(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

    /// <summary>
    /// The other side's Collider2D is passed, as a trigger message carries it; one is added if the
    /// object has none.
    /// </summary>
    static void Enter(Component trigger, GameObject other) =>
        trigger.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>());

    static void Touch(Component body, GameObject other) => body.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other));

    /// <summary>
    /// Destroyed objects drop out, since FindObjectsOfType keeps only alive ones; templates are
    /// counted too, being alive though inactive.
    /// </summary>
    static int Count(string name) => Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == name);

    static void Near(float x, float y, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 3);
        Assert.Equal(y, actual.y, 3);
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BtnPlay_plays_the_next_scene_opens_settings_and_menu_and_quits()
    {
        Load("Menu");
        var buttons = Make().AddComponent<BtnPlay>();
        buttons.play();
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        buttons.setting();
        Assert.Equal("Settingpage", SceneManager.GetActiveScene().name);
        buttons.menu();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        // quit is detected through Application.quitting, which Quit raises here; the handler is
        // removed so it cannot fire in later tests.
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        buttons.quit();
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void Tutorial_button_goes_on_and_back_to_menu_returns()
    {
        Load("Level1");
        Make().AddComponent<btntut>().next();
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
        Make().AddComponent<backtomenu>().next();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Restart_reloads_the_scene_on_Space_only()
    {
        Load("Level1");
        var restart = Make().AddComponent<restartbutton>();
        var crate = Make();
        restart.gameObject.SendMessage("Update");
        Assert.True(crate);
        Input.SetKeyDown(KeyCode.Space, true);
        restart.gameObject.SendMessage("Update");
        // The crate lives until Space reloads Level1, which destroys every object.
        Assert.False(crate);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void NextLvl_advances_when_the_player_enters_only()
    {
        Load("Level1");
        var exit = Make().AddComponent<NextLvl>();
        // An Enemy entering the exit leaves the scene as it was; only a Player-tagged entry loads
        // Level2, the next index.
        Enter(exit, Make("Enemy"));
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Enter(exit, Make("Player"));
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Movement_moves_by_the_axes_and_faces_the_mouse()
    {
        var player = Make("Player");
        var movement = player.AddComponent<Movement>();
        movement.rb = player.AddComponent<Rigidbody2D>();
        movement.cam = Make().AddComponent<Camera>();
        Input.SetAxis("Horizontal", 1f);
        // With the camera at the origin, the mouse maps to world (5.1, 0), straight along +x from
        // the player; -90 degrees turns up (0, 1) into (1, 0).
        Input.mousePosition = new Vector3(5.1f, 0f, 0f);
        player.SendMessage("Update");
        player.SendMessage("FixedUpdate");
        Near(0.1f, 0f, player.transform.position);
        Assert.Equal(-90f, movement.rb.rotation, 3);
    }

    [Fact]
    public void Walk_normalizes_the_move_and_keeps_the_last_firm_facing()
    {
        var walker = Make();
        walker.AddComponent<Rigidbody2D>();
        var animator = walker.AddComponent<Animator>();
        walker.AddComponent<Walk>().speed = 5f;
        walker.SendMessage("Start");
        // Axes (3, 4) have length 5, so the move is (0.6, 0.8) × speed 5 × 0.02 s = (0.06, 0.08),
        // while the animator gets the raw 3 and 4.
        Input.SetAxis("Horizontal", 3f);
        Input.SetAxis("Vertical", 4f);
        walker.SendMessage("Update");
        walker.SendMessage("FixedUpdate");
        Near(0.06f, 0.08f, walker.transform.position);
        Assert.Equal(3f, animator.GetFloat("Horizontal"));
        Assert.Equal(4f, animator.GetFloat("Vertical"));
        Assert.Equal(0f, animator.GetFloat("IdleHorizontal"));

        // A Horizontal of -1 becomes the idle facing, unlike 3 above. It stays once the axis
        // returns to 0, when the walker no longer moves.
        Input.SetAxis("Horizontal", -1f);
        Input.SetAxis("Vertical", 0f);
        walker.SendMessage("Update");
        Input.SetAxis("Horizontal", 0f);
        walker.SendMessage("Update");
        walker.SendMessage("FixedUpdate");
        Near(0.06f, 0.08f, walker.transform.position);
        Assert.Equal(-1f, animator.GetFloat("IdleHorizontal"));
        Assert.Equal(0f, animator.GetFloat("Horizontal"));
    }

    [Fact]
    public void Camera_follows_the_player_and_keeps_its_depth()
    {
        var camera = Make().AddComponent<camerafollow>();
        camera.transform.position = new Vector3(0f, 0f, -10f);
        // The camera takes the player's x and y and keeps its own z of -10.
        camera.player = Make("Player", 3f, 4f).transform;
        camera.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(3f, 4f, -10f), camera.transform.position);
    }

    Shooting Gun(GameObject[] icons, GameObject bulletPrefab)
    {
        var shooting = Make("Player").AddComponent<Shooting>();
        shooting.Pistolfire = Make(x: 1f, y: 2f).transform;
        // At 90 degrees, up (0, 1) turns to (-1, 0), the direction bullets leave in.
        shooting.Pistolfire.rotation = Quaternion.Euler(0f, 0f, 90f);
        shooting.bulletprefab = bulletPrefab;
        shooting.ShootSound = Make().AddComponent<AudioSource>();
        shooting.NoAmmo = Make().AddComponent<AudioSource>();
        Set(shooting, "ammo", icons);
        shooting.gameObject.SendMessage("Start");
        // Fire1 stays down, and GetButtonDown here keeps returning true, so every Update fires
        // once.
        Input.SetButtonDown("Fire1", true);
        return shooting;
    }

    [Fact]
    public void Shooting_fires_a_bullet_along_the_fire_point_and_spends_an_icon()
    {
        var icons = Many(12);
        var prefab = Hidden();
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<Bullet>();
        var shooting = Gun(icons, prefab);
        shooting.gameObject.SendMessage("Update");
        // The template's own Bullet is found too, being alive though inactive, so it is filtered
        // out.
        var bullet = Object.FindObjectsOfType<Bullet>().Single(b => b.gameObject != prefab);
        Near(1f, 2f, bullet.transform.position);
        // Velocity is the fire point's up (-1, 0) times 20.
        Near(-20f, 0f, bullet.GetComponent<Rigidbody2D>().velocity);
        Assert.True(shooting.ShootSound.isPlaying);
        Assert.Equal(11, icons.Count(i => i.activeSelf));
        // Icons are spent from the end of the array.
        Assert.False(icons[11].activeSelf);
    }

    [Fact]
    public void Shooting_without_ammo_clicks_and_a_Weapon_refills_all()
    {
        var icons = Many(12);
        var prefab = Hidden();
        prefab.AddComponent<Rigidbody2D>();
        var shooting = Gun(icons, prefab);
        for (int i = 0; i < 12; i++) shooting.gameObject.SendMessage("Update");
        Assert.False(shooting.NoAmmo.isPlaying);
        // The minus one leaves out the template, so twelve Updates made twelve bullets; the
        // template carries no Bullet, so none of them is removed.
        Assert.Equal(12, Count(prefab.name) - 1);
        // A thirteenth Update, with no icons left, plays the empty click and makes no bullet.
        shooting.gameObject.SendMessage("Update");
        Assert.True(shooting.NoAmmo.isPlaying);
        Assert.Equal(12, Count(prefab.name) - 1);
        Assert.DoesNotContain(icons, i => i.activeSelf);
        // Only a Weapon-tagged touch refills the icons, and then all twelve.
        Enter(shooting, Make("Player"));
        Assert.DoesNotContain(icons, i => i.activeSelf);
        Enter(shooting, Make("Weapon"));
        Assert.All(icons, i => Assert.True(i.activeSelf));
        shooting.gameObject.SendMessage("Update");
        Assert.Equal(13, Count(prefab.name) - 1);
    }

    [Fact]
    public void Bullet_damages_an_Enemy_and_is_removed_on_any_hit()
    {
        var effect = Hidden();
        effect.name = "Spark";
        var bullet = Make().AddComponent<Bullet>();
        bullet.effect = effect;
        var enemy = Make("Enemy").AddComponent<Enemy>();
        Touch(bullet, enemy.gameObject);
        // One hit takes 30; Enemy_bites shows that 100 hp is the start, since 90 and then 10 kill
        // it.
        Assert.Equal(70, enemy.hp);
        Assert.False(bullet);
        // Two Sparks: the template and the effect spawned at the hit.
        Assert.Equal(2, Count("Spark"));
        // At 4 s the spawned Spark is gone, so it was destroyed after a delay above zero and at
        // most 4 s.
        Time.time = 4f;
        Assert.Equal(1, Count("Spark"));

        var miss = Make().AddComponent<Bullet>();
        miss.effect = effect;
        // A hit on anything else removes the bullet too and still spawns a Spark, counted here
        // after the first one has expired.
        Touch(miss, Make("Wall"));
        Assert.False(miss);
        Assert.Equal(2, Count("Spark"));
    }

    static T Chaser<T>(GameObject player) where T : Component, new()
    {
        var enemy = Make("Enemy");
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<AudioSource>();
        var chaser = enemy.AddComponent<T>();
        // The fields are set by reflection because T is generic; they are public, so GetField
        // needs no flags.
        chaser.GetType().GetField("player").SetValue(chaser, player.transform);
        chaser.GetType().GetField("arrow").SetValue(chaser, Make());
        chaser.GetType().GetField("deadeffect").SetValue(chaser, Make("Remains"));
        enemy.SendMessage("Start");
        enemy.SendMessage("Update");
        enemy.SendMessage("FixedUpdate");
        // From the origin toward the player at (3, 4), atan2(4, 3) is 53.13 degrees, and the step
        // of 0.1 splits 0.6 : 0.8 into (0.06, 0.08).
        Assert.Equal(53.13f, enemy.GetComponent<Rigidbody2D>().rotation, 2);
        Near(0.06f, 0.08f, enemy.transform.position);
        return chaser;
    }

    [Fact]
    public void Enemy_chases_the_player_and_sounds_only_within_range()
    {
        var player = Make("Player", 3f, 4f);
        var enemy = Chaser<Enemy>(player);
        var sound = enemy.GetComponent<AudioSource>();
        // With the default range the sound stays off at distance 5.
        Assert.False(sound.isPlaying);
        enemy.range = 5f;
        // Range 5 now covers the 4.9 left after the first step, so the sound starts.
        enemy.gameObject.SendMessage("Update");
        Assert.True(sound.isPlaying);
        Time.time = 1f;
        enemy.gameObject.SendMessage("Update");
        // Still in range at 1 s, the sound is not restarted, so its time since the start at 0
        // reads 1.
        Assert.Equal(1f, sound.time);

        Object.Destroy(player);
        enemy.gameObject.SendMessage("Update");
        enemy.gameObject.SendMessage("FixedUpdate");
        // The test expects the same step again after the player is destroyed, bringing the enemy
        // to (0.12, 0.16).
        Near(0.12f, 0.16f, enemy.transform.position);
    }

    [Fact]
    public void Enemy_bites_the_Player_and_dies_at_zero_hp()
    {
        var player = Make("Player", 3f, 4f);
        var playerHP = player.AddComponent<PlayerHP>();
        var enemy = Chaser<Enemy>(player);
        enemy.dialog = Make();
        var stranger = Make().AddComponent<PlayerHP>();
        // Only the Player tag is bitten: an untagged PlayerHP keeps 100, while the player loses
        // 20.
        Touch(enemy, stranger.gameObject);
        Assert.Equal(100, stranger.hp);
        Touch(enemy, player);
        Assert.Equal(80, playerHP.hp);

        // 90 leaves the enemy alive with the arrow hidden; 10 more reaches zero, destroys it,
        // shows the arrow, hides the dialog and spawns one Remains besides the template.
        enemy.takedamage(90);
        Assert.True(enemy);
        Assert.False(enemy.arrow.activeSelf);
        enemy.takedamage(10);
        Assert.False(enemy);
        Assert.True(enemy.arrow.activeSelf);
        Assert.False(enemy.dialog.activeSelf);
        Assert.Equal(2, Count("Remains"));
    }

    [Fact]
    public void Texttrigger3_chases_bites_silently_and_dies_showing_the_arrow()
    {
        var player = Make("Player", 3f, 4f);
        var playerHP = player.AddComponent<PlayerHP>();
        var enemy = Chaser<texttrigger3>(player);
        // Unlike Enemy, its Update starts no sound.
        enemy.gameObject.SendMessage("Update");
        Assert.False(enemy.GetComponent<AudioSource>().isPlaying);
        Touch(enemy, player);
        Assert.Equal(80, playerHP.hp);
        enemy.takedamage(100);
        Assert.False(enemy);
        Assert.True(enemy.arrow.activeSelf);
        Assert.Equal(2, Count("Remains"));
    }

    [Fact]
    public void PlayerHP_dies_at_zero_and_shows_game_over()
    {
        var player = Make("Player").AddComponent<PlayerHP>();
        player.gameover = Make();
        player.deadeffect = Hidden();
        player.deadeffect.name = "Blood";
        player.gameObject.SendMessage("Start");
        Assert.False(player.gameover.activeSelf);
        // 100 - 60 = 40 keeps the player alive; another 60 gives -20 and kills it.
        player.takedamage(60);
        Assert.Equal(40, player.hp);
        Assert.True(player);
        player.takedamage(60);
        Assert.False(player);
        Assert.True(player.gameover.activeSelf);
        // Last picks the newest Blood, as FindObjectsOfType follows creation order; the spawned
        // copy sits at z 3.
        Assert.Equal(3f, Object.FindObjectsOfType<Transform>().Last(t => t.gameObject.name == "Blood").position.z);
    }

    [Fact]
    public void Patrol_walks_to_a_spot_waits_there_and_picks_again()
    {
        // At 0.1 s a frame and speed 10, each Update moves 1 unit toward the spot at x 2.
        Time.deltaTime = 0.1f;
        var patrol = Make().AddComponent<Patrol>();
        patrol.Speeds = 10f;
        patrol.startWaitTime = 0.15f;
        patrol.moveSpots = new[] { Make(x: 2f).transform };
        patrol.gameObject.SendMessage("Start");
        patrol.gameObject.SendMessage("Update");
        Near(1f, 0f, patrol.transform.position);
        Assert.Equal(0.15f, (float)Get(patrol, "waitTime"));
        patrol.gameObject.SendMessage("Update");
        patrol.gameObject.SendMessage("Update");
        Near(2f, 0f, patrol.transform.position);
        // 0.15 drops below zero in two Updates only if both count down 0.1, so the Update that
        // arrives at x 2 already starts the wait.
        Assert.True((float)Get(patrol, "waitTime") < 0f);
        patrol.gameObject.SendMessage("Update");
        // With the wait over, the next Update resets the wait to 0.15.
        Assert.Equal(0.15f, (float)Get(patrol, "waitTime"));
    }

    static GameObject Carrier(string tag)
    {
        var carrier = Make(tag);
        carrier.AddComponent<SpriteRenderer>();
        carrier.AddComponent<Inventory>();
        carrier.SendMessage("Start");
        return carrier;
    }

    [Fact]
    public void Pick_gives_the_Player_the_pistol_and_no_one_else()
    {
        var pick = Make(x: 1f).AddComponent<Pick>();
        pick.gameObject.AddComponent<AudioSource>();
        pick.dialog = Make();
        pick.pistol = Make();
        pick.pistol.SetActive(false);
        var enemy = Carrier("Enemy");
        Enter(pick, enemy);
        // An entering Enemy shows the hint but gets no pistol, and the pickup stays at x 1.
        Assert.Equal(0, enemy.GetComponent<Inventory>().pistol);
        Assert.False(pick.pistol.activeSelf);
        Assert.True(pick.dialog.activeSelf);
        Assert.Equal(1f, pick.transform.position.x);

        var player = Carrier("Player");
        Enter(pick, player);
        Assert.Equal(1, player.GetComponent<Inventory>().pistol);
        // The sprite comes from Resources.Load, which here gives null unless
        // Resources/player_nembak1.png lies beside the test program.
        Assert.Equal("player_nembak1", player.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(pick.pick.isPlaying);
        // Taking the pistol moves the pickup from (1, 0, 0) by 100 in x and in z.
        Assert.Equal(new Vector3(101f, 0f, 100f), pick.transform.position);
        Assert.False(pick.dialog.activeSelf);
        Assert.True(pick.pistol.activeSelf);
    }

    [Fact]
    public void Bodytrigger_wakes_an_Enemy_with_an_inventory_only()
    {
        var body = Make().AddComponent<bodytrigger>();
        var player = Carrier("Player");
        var enemy = Carrier("Enemy");
        Enter(body, player);
        Enter(body, enemy);
        // An Enemy with no Inventory or SpriteRenderer must not make the message throw;
        // SendMessage here passes exceptions through unwrapped, which would fail the test.
        Enter(body, Make("Enemy"));
        Assert.Null(player.GetComponent<SpriteRenderer>().sprite);
        // Only the Enemy that carries an Inventory gets the zombie sprite; the Player's stays
        // null.
        Assert.Equal("zombie", enemy.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void Triggers_act_on_their_tag_and_not_another()
    {
        var item = Make().AddComponent<Itemcollider>();
        Enter(item, Make("Enemy"));
        // Itemcollider removes itself only when a Player enters.
        Assert.True(item);
        Enter(item, Make("Player"));
        Assert.False(item);

        var chop = Make().AddComponent<chopsound>();
        chop.gameObject.AddComponent<AudioSource>();
        chop.gameObject.SendMessage("Start");
        Enter(chop, Make("Enemy"));
        Assert.False(chop.chop.isPlaying);
        Enter(chop, Make("Player"));
        Assert.True(chop.chop.isPlaying);

        var text = Make().AddComponent<Triggertext>();
        text.dialog = Make();
        text.gameObject.SendMessage("Start");
        Enter(text, Make("Enemy"));
        Assert.False(text.dialog.activeSelf);
        Enter(text, Make("Player"));
        Assert.True(text.dialog.activeSelf);
        Assert.False(text);

        var level1 = Make().AddComponent<level1text>();
        level1.dialog = Make();
        Enter(level1, Make("Enemy"));
        // No Start was sent, so the dialog stays shown until a Player enters and hides it.
        Assert.True(level1.dialog.activeSelf);
        Enter(level1, Make("Player"));
        Assert.False(level1.dialog.activeSelf);

        var hint = Make().AddComponent<texttrigger2>();
        hint.dialog = Make();
        hint.gameObject.SendMessage("Start");
        Enter(hint, Make("Player"));
        Assert.False(hint.dialog.activeSelf);
        // texttrigger2 answers an Enemy, not a Player, then removes itself; destroy() also removes
        // the dialog.
        Enter(hint, Make("Enemy"));
        Assert.True(hint.dialog.activeSelf);
        Assert.False(hint);
        hint.destroy();
        Assert.False(hint.dialog);

        var holder = Make().AddComponent<triggerholder>();
        holder.box = Make();
        Enter(holder, Make("Enemy"));
        Assert.True(holder.box);
        Enter(holder, Make("Player"));
        // The holder removes its box when a Player enters and stays itself.
        Assert.False(holder.box);
        Assert.True(holder);
    }

    [Fact]
    public void Tutorial_steps_one_dialog_a_Space_and_opens_the_walls_on_the_sixth()
    {
        var events = Make().AddComponent<EventSystem>();
        var tutorial = Make().AddComponent<keybuttons>();
        var d = Many(7);
        (tutorial.dialog, tutorial.dialog1, tutorial.dialog2, tutorial.dialog3) = (d[0], d[1], d[2], d[3]);
        (tutorial.dialog4, tutorial.dialog5, tutorial.dialog6) = (d[4], d[5], d[6]);
        (tutorial.wall, tutorial.wall1) = (Make(), Make());
        tutorial.gameObject.SendMessage("Start");
        tutorial.gameObject.SendMessage("Update");
        // After Start and one Update, only the last two dialogs show.
        Assert.Equal(new[] { 5, 6 }, Enumerable.Range(0, 7).Where(i => d[i].activeSelf));
        // Space stays down, and GetKeyDown here keeps returning true, so every Update counts as a
        // press.
        Input.SetKeyDown(KeyCode.Space, true);
        for (int step = 0; step < 5; step++)
        {
            tutorial.gameObject.SendMessage("Update");
            // Each press shows the next dialog along with d[6] and hides the others.
            Assert.Equal(new[] { step, 6 }, Enumerable.Range(0, 7).Where(i => d[i].activeSelf));
        }
        // The tutorial's object is left selected in the EventSystem made last.
        Assert.Same(tutorial.gameObject, events.currentSelectedGameObject);
        Assert.True(tutorial.wall);
        // The sixth press hides every dialog and destroys both walls.
        tutorial.gameObject.SendMessage("Update");
        Assert.DoesNotContain(d, g => g.activeSelf);
        Assert.False(tutorial.wall);
        Assert.False(tutorial.wall1);
    }

    [Fact]
    public void Level1player_needs_the_axe_to_chop_the_wood()
    {
        var player = Make("Player").AddComponent<level1player>();
        var axes = Many(2);
        Set(player, "axes", axes);
        (player.dialog, player.dialog1, player.wood) = (Make(), Make(), Make());
        player.Chop = Make().AddComponent<AudioSource>();
        player.Axepick = Make().AddComponent<AudioSource>();
        player.gameObject.SendMessage("Start");
        Assert.DoesNotContain(axes, a => a.activeSelf);
        // Wood touched before the axe shows the first dialog and survives.
        Enter(player, Make("Wood"));
        Assert.True(player.dialog.activeSelf);
        Assert.True(player.wood);

        // The axe shows the second dialog and every axe icon, and plays the pick-up sound.
        Enter(player, Make("Axe"));
        Assert.True(player.dialog1.activeSelf);
        Assert.All(axes, a => Assert.True(a.activeSelf));
        Assert.True(player.Axepick.isPlaying);

        // With the axe the wood is chopped: the wood and the first dialog are destroyed, the icons
        // hidden and the chop sound played.
        Enter(player, Make("Wood"));
        Assert.False(player.wood);
        Assert.False(player.dialog);
        Assert.DoesNotContain(axes, a => a.activeSelf);
        Assert.True(player.Chop.isPlaying);
    }
}
