/*
 * xUnit tests that drive Unity game components through a harness inherited from InHouse, which
 * this class relies on without showing. Each test builds objects with Make or Prefab, places the
 * player body with Put, advances time by frames with Run (optionally holding a key) or by seconds
 * with Seconds, then asserts on positions, active flags, animator values and component lifetimes.
 * Sounds land in Host.Played and scene or quit requests in Host.SceneAsked and Host.QuitAsked.
 * Rules, Items, body and Host are shared state, and Host.Clear is called where a test needs a
 * fresh end screen or splash.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class StoryTests : InHouse
{
    /// <summary>
    /// GameObject.Find returns null when no active object has that name, so a missing object fails
    /// here with a null reference rather than an assertion.
    /// </summary>
    static Vector3 Where(string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void D1_story_one_brings_the_enemy_then_gives_control_back()
    {
        var story = Rules.story;
        story.gameObject.Add<Collider>();
        story.storynumb = 1;
        // 3.9 seconds pass silently and 4.1 seconds hear the door, so the story's first cue must
        // fall between those two times.
        Seconds(3.9f);
        Assert.False(Rules.control);
        Assert.Empty(Host.Played);
        Seconds(0.2f);
        Assert.Equal("opendoor", Host.Played.Single().name);
        Assert.Equal(-20, Where("enemyanime(Clone)").y);
        // The tagged chaser is placed at the enemy animation's height of -20, and two frames later
        // the animation object is gone and the body's animator "change" reads 1.
        Make("chaser", 0, -20, "enemy", true);
        Run(2);
        Assert.Null(GameObject.Find("enemyanime(Clone)"));
        Assert.Equal(1, body.GetComponent<Animator>().GetInteger("change"));
        // Six more seconds return control and destroy the story component; Unity's bool conversion
        // is false for a destroyed object, and the single recorded sound shows nothing else
        // played.
        Seconds(6);
        Assert.True(Rules.control);
        Assert.False(story);
        Assert.Single(Host.Played);
    }

    [Fact]
    public void D2_the_trap_springs_the_enemy_on_the_player_with_the_key()
    {
        Items.musicbox.button = true;
        Object.Instantiate(Items.music1, Vector3.up, Quaternion.identity);
        var trap = Make("trap", 0, -40, collider: true).Add<enemypoint>(e =>
            (e.player, e.enemy, e.enemygo, e.musicbox) = (Items, Prefab("enemy1"), Make("enemygo", 30, -40), Items.musicbox));
        // Standing on the trap without the key for two frames must leave it in place.
        Put(body, 0, -40);
        Run(2);
        Assert.True(trap);
        Items.HasKeyOne = true;
        // Moving the body away and back makes the trap meet it again now that the key is held; it
        // then removes itself, the music clone and the button flag, and spawns the enemy at
        // enemygo's x of 30.
        Put(body, 0);
        Run(1);
        Put(body, 0, -40);
        Run(1);
        Assert.False(trap || Items.musicbox.button);
        Assert.Null(GameObject.Find("music1(Clone)"));
        Assert.Equal(30, Where("enemy1(Clone)").x);
    }

    [Fact]
    public void D3_the_killer_removes_enemies_only()
    {
        // Both the tagged enemy and the body touch the pit, but only the enemy is destroyed.
        Make("pit", 0, -40, collider: true).Add<enemydeath>();
        var enemy = Make("ghoul", 0, -40, "enemy", true);
        Put(body, 0, -40);
        Run(2);
        Assert.False(enemy);
        Assert.True(body);
    }

    [Fact]
    public void D4_the_chaser_walks_at_the_player_facing_it_with_its_sound_on_floor_four()
    {
        var panel = Make("panel");
        panel.SetActive(false);
        var chaser = Make("chaser", 4, -40, collider: true);
        chaser.transform.localScale = new Vector3(8, 1, 1);
        chaser.Add<Animator>();
        var e = chaser.Add<enemy>(e => (e.name, e.speed, e.haveanemi, e.havevoid, e.walkvoid, e.ele) =
            ("Player", 3, true, true, Make("steps"), panel.Add<elevatorbuttonsmall>(p => p.nowlevel = 4)));
        // With the player at x 0 and the chaser at x 4, twelve frames move it 1.1 units to about
        // 2.9. Its x scale turns from 8 to -8 to face left and the animator "change" becomes 1.
        Put(body, 0, -40);
        Run(12);
        Assert.Equal(2.9, chaser.transform.position.x, 2);
        Assert.Equal(-8, chaser.transform.localScale.x);
        Assert.Equal(1, chaser.GetComponent<Animator>().GetInteger("change"));
        Assert.True(e.walkvoid.activeSelf);
        // Steps are audible only while the elevator reports level 4; dropping to 3 hides them
        // within one frame.
        e.ele.nowlevel = 3;
        Run(1);
        Assert.False(e.walkvoid.activeSelf);
    }

    [Fact]
    public void D5_the_patrol_turns_at_each_flip_mark()
    {
        var walker = Make("walker", 0, -40, collider: true);
        var e = walker.Add<enemy>(e => e.walkvoid = Make("steps"));
        var patrol = walker.Add<enemysimpleai>(p => p.enemy = e);
        Make("flipenemy", 0, -40, collider: true);
        // The walker starts on a flip mark, so two frames turn it: right false, move2 2, scale -1.
        Run(2);
        Assert.Equal((false, 2, -1f), (e.right, e.move2, walker.transform.localScale.x));
        // Leaving and re-entering the mark turns it back to right true, move2 1, scale 1, so each
        // new touch toggles the direction.
        Put(walker, 0);
        Run(1);
        Put(walker, 0, -40);
        Run(2);
        Assert.Equal((true, 1, 1f), (e.right, e.move2, walker.transform.localScale.x));
    }

    [Fact]
    public void D6_touching_the_killer_asks_for_the_end()
    {
        Make("spikes", 0, -40, collider: true).Add<killPlayer>();
        // Two frames away from the spikes ask for no scene; one frame of contact asks for "end".
        Run(2);
        Assert.Null(Host.SceneAsked);
        Put(body, 0, -40);
        Run(1);
        Assert.Equal("end", Host.SceneAsked);
    }

    static playerdead EndScreen()
    {
        // The buttons sit at (100,100) and (110,100), and the touch in D7 lands on Right_B's
        // position.
        Host.Clear();
        Make("Left_B", 100, 100, collider: true);
        Make("Right_B", 110, 100, collider: true);
        return Make("playerother", 0, 0, "Player", true).Add<playerdead>(p => (p.speed, p.Camera1) = (3, Make("eye").Add<Camera>()));
    }

    [Fact]
    public void D7_the_end_screen_walks_and_replays_or_quits()
    {
        var dead = EndScreen();
        // Ten frames holding A move the figure from 0 to -1 and face it left.
        Run(10, KeyCode.A);
        Assert.Equal(-1, dead.transform.position.x, 2);
        Assert.False(dead.direction);
        Host.Touch(new Vector3(110, 100, 0), TouchPhase.Began);
        // Eleven frames with the right button touched bring it back from -1 to 0, facing right.
        Run(11);
        Host.LiftTouches();
        Assert.Equal(0, dead.transform.position.x, 2);
        Assert.True(dead.direction);
        Make("replay", 0, 0, collider: true);
        // One frame standing on an option comes before W, which then replays scene "1" or quits.
        Run(1);
        Run(1, KeyCode.W);
        Assert.Equal("1", Host.SceneAsked);
        Make("exit", 0, 0, collider: true);
        Run(1);
        Run(1, KeyCode.W);
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void D8_menu_doors_open_with_a_lockout_and_lead_to_the_game()
    {
        var dead = EndScreen();
        stratdoor Door(string name, float x) => Make(name, x, 0, collider: true).Add<stratdoor>(d =>
            (d.close, d.open, d.onoffvoid) = (Make(name + " shut"), Make(name + " open"), new AudioClip("creak")));
        var door1 = Door("door1", 0);
        Door("door2", 10);
        Run(1);
        // The first U opens door1; a second U a frame later is ignored because of the lockout.
        Run(2, KeyCode.U);
        Assert.True(door1.open.activeSelf);
        Run(1);
        Run(2, KeyCode.U);
        Assert.True(door1.open.activeSelf);
        // After 0.6 seconds U closes the door again, giving the second creak in Host.Played.
        Seconds(0.6f);
        Run(2, KeyCode.U);
        Assert.False(door1.open.activeSelf);
        Assert.Equal(2, Host.Played.Count);
        Seconds(0.6f);
        // This U reopens door1 so it can be walked through later.
        Run(2, KeyCode.U);
        PlayerPrefs.SetInt("way", 2);
        Put(dead.gameObject, 10);
        Run(1);
        Run(2, KeyCode.U);
        Seconds(0.6f);
        Run(1, KeyCode.W);
        // Going through door2 asks for scene "1" and leaves the stored "way" at 2, while going
        // through door1 resets it to 0.
        Assert.Equal(("1", 2), (Host.SceneAsked, PlayerPrefs.GetInt("way")));
        Put(dead.gameObject, 0);
        Run(1);
        Run(1, KeyCode.W);
        Assert.Equal(0, PlayerPrefs.GetInt("way"));
    }

    [Fact]
    public void D9_scare_pictures_show_in_turn_once()
    {
        var scare = Make("scare").Add<scearpic>(s => (s.PictureOne, s.PictureTwo, s.PictureThree, s.point, s.point2, s.point3) =
            (Make("one"), Make("two"), Make("three"), 1, 2, 3));
        (bool, bool, bool) Shown() => (scare.PictureOne.activeSelf, scare.PictureTwo.activeSelf, scare.PictureThree.activeSelf);
        // With points 1, 2 and 3, picture one shows at 0.9 s, only two at 1.1 s, one and three at
        // 2.1 s, and only one from 3.1 s on. The unchanged state at 6.1 s shows the sequence does
        // not repeat.
        Seconds(0.9f);
        Assert.Equal((true, false, false), Shown());
        Seconds(0.2f);
        Assert.Equal((false, true, false), Shown());
        Seconds(1);
        Assert.Equal((true, false, true), Shown());
        Seconds(1);
        Assert.Equal((true, false, false), Shown());
        Seconds(3);
        Assert.Equal((true, false, false), Shown());
    }

    [Fact]
    public void D10_traffic_comes_every_few_seconds_turns_and_vanishes()
    {
        var carpoint = Make("carpoint", 0, -40).Add<carpoint>(c => c.CarPrefab = Prefab("car", collider: true));
        carpoint.CarPrefab.Add<Rigidbody>();
        carpoint.CarPrefab.Add<MovingCar>(m => m.speed = 0.1f);
        Make("shangxing", 3, -40, collider: true);
        Make("end", -3, -40, "Finish", true);
        Run(2);
        var car = GameObject.Find("car(Clone)");
        // The spawned car is parented under the spawner.
        Assert.Equal(carpoint.transform, car.transform.parent);
        // Twenty frames take the car to the turn mark at x 3, which clears right; forty more reach
        // the Finish-tagged end at x -3 and destroy it.
        Run(20);
        Assert.False(car.GetComponent<MovingCar>().right);
        Run(40);
        Assert.False(car);
        int cars = 1;
        // Each seen clone is renamed so Find cannot return it again, and the null and destroyed
        // check skips a car that is already gone. Counting the first car, 240 frames must yield 3
        // or 4 cars.
        for (int frame = 0; frame < 240; frame++, Run(1))
            if (GameObject.Find("car(Clone)") is GameObject next && next) (next.name, cars) = ("seen", cars + 1);
        Assert.InRange(cars, 3, 4);
    }

    [Fact]
    public void D11_with_key_and_oil_the_player_drives_away_to_the_finish()
    {
        var car = Make("mycar", 0, -40, collider: true).Add<CarController>(c =>
            (c.carman, c.player, c.playeritem, c.speed) = (Make("carman"), Rules, Items, 5));
        Make("gamefinish", 10, -40, collider: true);
        Put(body, 0, -40);
        Run(1);
        // S without the key and oil leaves the driver hidden; with both, the driver appears,
        // control is taken and the body is shrunk to near zero.
        Run(1, KeyCode.S);
        Assert.False(car.carman.activeSelf);
        Items.carkey = Items.HasOil = true;
        Run(1, KeyCode.S);
        Assert.True(car.carman.activeSelf && !Rules.control && body.transform.localScale.x < 0.01f);
        Run(1, KeyCode.U);
        // After U the finish scene is not asked for by 1.5 seconds but is by 2 seconds.
        Seconds(1.5f);
        Assert.Null(Host.SceneAsked);
        Seconds(0.5f);
        Assert.Equal("gamefinish", Host.SceneAsked);
    }

    [Fact]
    public void D12_pushed_things_move_their_way_and_go_at_the_finish()
    {
        var right = Make("crate", 0, -40, collider: true).Add<ForceMover>(f => (f.speed, f.right) = (30, true));
        var left = Make("barrel", 0, -60, collider: true).Add<ForceMover>(f => f.speed = 30);
        right.gameObject.Add<Rigidbody>();
        left.gameObject.Add<Rigidbody>();
        // The finish lies only in the crate's row at y -40, so the barrel at y -60 moving left
        // never reaches it.
        Make("finish", 5, -40, collider: true);
        Seconds(1);
        Assert.True(right.transform.position.x > 0 && left.transform.position.x < 0);
        Seconds(2);
        Assert.False(right);
        Assert.True(left);
    }

    [Fact]
    public void D13_a_timed_thing_goes_at_its_time()
    {
        var smoke = Make("smoke").Add<destroyself>(d => d.lifetime = 1.5f);
        // A lifetime of 1.5 keeps the object alive at 1.4 seconds and gone by 1.6.
        Seconds(1.4f);
        Assert.True(smoke);
        Seconds(0.2f);
        Assert.False(smoke);
    }

    [Fact]
    public void D14_credits_scroll_to_the_finish_and_the_title_flies_to_its_point_until_escape()
    {
        var credits = Make("credits", 50, 0, collider: true).Add<movestring2>(m => m.speed = 0.1f);
        Make("finish", 50, -5, collider: true);
        var title = Make("title", 60, 0).Add<stringfly>(f => (f.point, f.speed) = (Make("point", 70, 0), 5));
        Seconds(1);
        // Speed 5 takes the title from x 60 to 65 in one second, and it stops at the point's x of
        // 70 instead of overshooting.
        Assert.Equal(65, title.transform.position.x, 2);
        Seconds(2);
        Assert.Equal(70, title.transform.position.x, 2);
        // The credits stop near the finish at y -5 with speed 0, their y rounding to -4.
        Assert.Equal(0, credits.speed);
        Assert.Equal(-4, credits.transform.position.y, 0);
        Assert.False(Host.QuitAsked);
        Run(1, KeyCode.Escape);
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void D15_the_splash_fades_in_and_goes_to_scene_one_in_time_or_on_a_key_or_touch()
    {
        Host.Clear();
        var splash = Splash().GetComponent<SpriteRenderer>();
        // The splash reaches full alpha by 2 seconds without changing scene, and asks for scene
        // "1" by 4.1 seconds.
        Seconds(2);
        Assert.Equal(1, splash.material.color.a, 2);
        Assert.Null(Host.SceneAsked);
        Seconds(2.1f);
        Assert.Equal("1", Host.SceneAsked);
        Host.Clear();
        // Each fresh splash is skipped straight to scene "1", first by Space and then by a touch.
        Splash();
        Run(1, KeyCode.Space);
        Assert.Equal("1", Host.SceneAsked);
        Host.Clear();
        Splash();
        Host.Touch(new Vector3(1, 1, 0), TouchPhase.Began);
        Run(1);
        Assert.Equal("1", Host.SceneAsked);
    }
}
