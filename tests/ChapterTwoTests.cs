/*
 * Drives the second chapter's player and the scene pieces around it through whole frames, then
 * asserts what each piece shows. Each test gets a freshly built player from Chapter2 on a scene
 * and saves already cleared by the Frames base constructor. It then adds only the objects its case
 * needs with Make. Time passes only through Run and Seconds, which hold the listed keys for the
 * whole span and release them after, so every assertion reads state at a frame boundary. Speeds
 * work out at 30 frames per second: a speed of 4.5 moves 0.15 per frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class ChapterTwoTests : Frames
{
    readonly playeritem2 lamp;
    /// <summary>
    /// The base constructor runs first, so the lamp and its player are built into an empty scene
    /// for every test.
    /// </summary>
    public ChapterTwoTests() => lamp = Chapter2();
    GameObject Body => lamp.gameObject;

    [Fact]
    public void E1_the_second_player_walks_turns_opens_the_bag_and_dresses()
    {
        // Ten frames at speed 4.5 are 10 × 0.15 = 1.5 units; the same ten frames of A below bring
        // x back to exactly 0.
        Run(10, KeyCode.D);
        Assert.Equal(1.5, Body.transform.position.x, 2);
        Assert.Equal(1, Body.GetComponent<Animator>().GetInteger("walk"));
        // One frame with no key held sets the walk parameter back to 0.
        Run(1);
        Assert.Equal(0, Body.GetComponent<Animator>().GetInteger("walk"));
        Run(10, KeyCode.A);
        Assert.Equal(0, Body.transform.position.x, 2);
        Assert.False(lamp.player.direction);
        Assert.Equal(-1, Body.transform.localScale.x);
        Run(1, KeyCode.P);
        Assert.True(lamp.player.itemUi.GetBool("open"));
        lamp.player.ClothesIndex = 2;
        // With control cleared, five frames of D leave x at 0, while the clothes still follow
        // ClothesIndex.
        lamp.player.control = false;
        Run(5, KeyCode.D);
        Assert.Equal(0, Body.transform.position.x, 2);
        for (int i = 1; i <= 5; i++) Assert.Equal(i == 2, Find<Renderer>("dress" + i).enabled);
        lamp.player.ClothesIndex = 5;
        // Two frames let the renderers follow the new index; exactly one dress renderer is on at a
        // time.
        Run(2);
        for (int i = 1; i <= 5; i++) Assert.Equal(i == 5, Find<Renderer>("dress" + i).enabled);
    }

    [Fact]
    public void E2_the_lamp_needs_the_dark_a_cell_and_runs_down()
    {
        // F9 turns the dark on, and the torch on the side the player faces shows; turning left
        // swaps it to the left torch.
        Run(1, KeyCode.F9);
        Run(1);
        Assert.True(lamp.dark && lamp.righflashlight.activeSelf && !lamp.leftflashlight.activeSelf);
        Run(1, KeyCode.A);
        Assert.True(lamp.leftflashlight.activeSelf && !lamp.righflashlight.activeSelf);
        // Without a cell, O does not light the lamp.
        Run(1, KeyCode.O);
        Assert.False(lamp.eleclight);
        // The cell sits on the player and is taken with I: afterwards the destroyed object reads
        // as false and the hint is off. R then O lights the lamp, shows the sound button and drops
        // speed to 3.5.
        var cell = Make("cell", 0, 100, "item", true);
        Run(1);
        Run(1, KeyCode.I);
        Assert.False(cell || lamp.itemHint.itactive);
        Run(1, KeyCode.R);
        Run(1, KeyCode.O);
        Assert.True(lamp.eleclight && lamp.AudioButtonON.activeSelf);
        Assert.Equal(3.5f, lamp.player.speed);
        // 19.8 s is ceil(594 − 0.001) = 594 frames and the lamp is still lit; 0.3 s adds 9 more,
        // so it runs out near 20 s, using up the cell and restoring speed 4.5. The − 0.001 in
        // Seconds keeps a product such as 0.3f × 30 from rounding up to a tenth frame.
        Seconds(19.8f);
        Assert.True(lamp.eleclight);
        Seconds(0.3f);
        Assert.False(lamp.eleclight || lamp.celltrue);
        Assert.Equal(4.5f, lamp.player.speed);
    }

    [Fact]
    public void E3_the_arrival_shows_the_car_then_black_then_the_player()
    {
        // The car flies right at speed 3; the arrival story is ready at once, with a totime of 2,
        // and starts with the black screen hidden.
        var car = Make("CARa", 0, 200, collider: true).Add<flyto>(f => (f.speed, f.right) = (3, true));
        var arrival = Make("arrival", 6, 200, collider: true).Add<story2o1>(s =>
            (s.ready, s.player, s.black, s.CarFlyer, s.CarEngineAudio, s.totime, s.camera0, s.camera1, s.BackgroundAudio) =
            (true, lamp.player, Make("black"), car, Make("engine").Add<AudioSource>(), 2, Make("camera0"), Make("camera1"), Make("bgm").Add<AudioSource>()));
        arrival.black.SetActive(false);
        // At 45 frames the car camera is shown, the player has no control and the music is silent.
        // By 1.8 s the black screen is up, the engine muted and the car stopped.
        Seconds(1.5f);
        Assert.True(arrival.camera1.activeSelf && !arrival.camera0.activeSelf && !arrival.black.activeSelf && !lamp.player.control);
        Assert.Equal(0, arrival.BackgroundAudio.volume);
        Seconds(0.3f);
        Assert.True(arrival.black.activeSelf && arrival.CarEngineAudio.mute);
        Assert.Equal(0, car.speed);
        // Two more seconds bring back the main camera, control, and music at volume 0.06.
        Seconds(2);
        Assert.True(arrival.camera0.activeSelf && !arrival.camera1.activeSelf && lamp.player.control);
        Assert.Equal(0.06f, arrival.BackgroundAudio.volume);
        // Clearing control again must stick, so the finished story does not keep handing control
        // back.
        lamp.player.control = false;
        Run(1);
        Assert.False(lamp.player.control);
    }

    [Fact]
    public void E4_the_monster_scene_runs_its_course()
    {
        // The times 1, 2 and 3 pace the scene; the head starts hidden so its later showing can be
        // seen.
        var monster = Make("monster", 0, 200, collider: true);
        monster.Add<Animator>();
        var scene = monster.Add<story2o2>(s => (s.ready, s.timeto, s.timeto2, s.timeto3, s.player, s.plaan, s.head, s.breathe, s.scream, s.collider) =
            (true, 1, 2, 3, lamp.player, Body.GetComponent<Animator>(), Make("head"), Make("breathe"), Make("scream"), Make("wall")));
        scene.head.SetActive(false);
        Run(1);
        // Stepping onto the monster starts the scene: control is taken, the player faces left
        // (direction false) and the breathing shows.
        Put(Body, 0, 200);
        Run(1);
        Assert.True(!lamp.player.control && !lamp.player.direction && scene.breathe.activeSelf && !scene.scream.activeSelf);
        // After one second the scream and head replace the breathing; after two, control returns.
        Seconds(1);
        Assert.True(scene.scream.activeSelf && scene.head.activeSelf && !scene.breathe.activeSelf);
        Seconds(1);
        Assert.True(lamp.player.control);
        // The monster then moves down and stops by the third time. The frozen position, hidden
        // head and scream, destroyed wall and walk value 2 mark the end.
        Run(3);
        Assert.True(monster.transform.position.y < 200);
        Seconds(0.9f);
        var stopped = monster.transform.position;
        Run(5);
        Assert.Equal(stopped, monster.transform.position);
        Assert.False(scene.head.activeSelf || scene.scream.activeSelf || scene.collider);
        Assert.Equal(2, monster.GetComponent<Animator>().GetInteger("walk"));
    }

    [Fact]
    public void E5_flyers_move_steadily_or_by_a_push()
    {
        // At speed 2 upward, 30 frames give y = 2. The leaf is moved by a force of 60 instead,
        // down and right, and after one second sits at (2, −2).
        var steady = Make("bird").Add<flyto>(f => (f.speed, f.MoveUp) = (2, true));
        var pushed = Make("leaf");
        pushed.Add<Rigidbody>();
        pushed.Add<flyto>(f => (f.isforce, f.speed, f.down, f.right) = (true, 60, true, true));
        Seconds(1);
        Assert.Equal(2, steady.transform.position.y, 2);
        Assert.Equal((2, -2), (System.Math.Round(pushed.transform.position.x, 2), System.Math.Round(pushed.transform.position.y, 2)));
    }

    [Fact]
    public void E6_the_bag_lays_items_in_a_line_scrolls_and_puts_them_back()
    {
        var items = Make("Items");
        // Three things start under Items at (7, 7).
        var things = Enumerable.Range(1, 3).Select(i => Make("thing" + i, 7, 7, parent: items)).ToArray();
        var line = Make("Line", 0, 50);
        Make("bag").Add<bagdemo>(b => (b.Items, b.Line) = (items, line));
        Run(1);
        // Opening the bag moves each thing under a holder that hangs from Line, so the thing's
        // grandparent is Line; the second thing lands at (400, 50).
        Run(1, KeyCode.P);
        Assert.Equal(new Vector3(400, 50, 0), things[1].transform.position);
        Assert.Equal(line.transform, things[1].transform.parent.parent);
        // Each key follows a frame with none held, so the four presses stay separate. D, D, D, A
        // ends with the third thing at x 400.
        foreach (var key in new[] { KeyCode.D, KeyCode.D, KeyCode.D, KeyCode.A })
        {
            Run(1);
            Run(1, key);
        }
        Assert.Equal(400, things[2].transform.position.x);
        Run(1);
        // Closing the bag returns every thing to Items and removes the holders. Line is left with
        // only its own transform, which GetComponentsInChildren counts.
        Run(1, KeyCode.P);
        Run(1);
        Assert.All(things, t => Assert.Equal(items.transform, t.transform.parent));
        Assert.Single(line.GetComponentsInChildren<Transform>(true));
    }

    [Fact]
    public void E7_the_light_flickers_with_its_sound_while_the_player_is_in()
    {
        var flicker = Make("flicker", 0, 200, collider: true).Add<lightflash>(l =>
            (l.blackshadow, l.voice, l.position, l.lighttime) = (Make("shadow"), new AudioClip("buzz"), Make("bulb"), 0.2f));
        // With the player outside, four seconds pass with the shadow kept and no sound played.
        Seconds(4);
        Assert.True(flicker.blackshadow.activeSelf);
        Assert.Empty(Host.Played);
        Put(Body, 0, 200);
        int lifted = 0;
        // The check runs before each frame. Across 150 frames the shadow must lift at least once
        // but on no more than 140, so the light flickers rather than staying lit; the buzz is the
        // first clip played.
        for (int frame = 0; frame < 150; frame++, Run(1)) if (!flicker.blackshadow.activeSelf) lifted++;
        Assert.InRange(lifted, 1, 140);
        Assert.Equal("buzz", Host.Played.First().name);
    }

    [Fact]
    public void E8_the_camera_glides_to_the_short_or_long_lens()
    {
        // The short lens sits at (3, 0) and the long one at (3, 60).
        var lens = Make("lens").Add<movecamera>(m => (m.Camera, m.shortlens, m.longlens) = (Make("cam2"), Make("short", 3, 0), Make("long", 3, 60)));
        // Three frames already bring the camera to the short lens at x 3.
        Run(3);
        Assert.Equal(3, lens.Camera.transform.position.x, 3);
        // Switching to the long lens glides the camera there: halfway, at y 30, after one second,
        // and all the way at 60 after 2.1.
        lens.length = true;
        Seconds(1);
        Assert.Equal(30, lens.Camera.transform.position.y, 3);
        Seconds(1.1f);
        Assert.Equal(60, lens.Camera.transform.position.y, 3);
    }
}
