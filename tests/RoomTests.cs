/*
 * Covers chapter one's room pieces: doors and stairs, card doors, the elevator, the outside
 * passage, switches, pictures, rooms that fade in, spawners, sound zones and prompts. Most pieces
 * are built by Switch on the floor at y −40. Press stands the house player exactly on a piece
 * before pressing a key, so the result of a trip can be read straight off the player's position.
 * Destinations are plain markers from At or Five, compared by position, and sounds are read from
 * Host.Played.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class RoomTests : InHouse
{
    readonly playerchangeway ways;
    /// <summary>
    /// The house player's way-changing component, wired in each test with only the destinations
    /// that test needs.
    /// </summary>
    public RoomTests() => ways = body.GetComponent<playerchangeway>();

    /// <summary>
    /// A frame on the spot before the key, the key for one frame, then one frame after, so each
    /// press is a single key frame with a frame to act on either side.
    /// </summary>
    void Press(GameObject at, KeyCode key)
    {
        Put(body, at.transform.position.x, at.transform.position.y);
        Run(1);
        Run(1, key);
        Run(1);
    }

    /// <summary>
    /// A plain marker, on the floor at y −40 unless a row is given.
    /// </summary>
    GameObject At(float x, float y = -40) => Make("side", x, y);
    /// <summary>
    /// A piece with a collider on the floor at x; wire is handed to Add to set its fields.
    /// </summary>
    T Switch<T>(string name, float x, System.Action<T> wire = null) where T : Component, new() =>
        Make(name, x, -40, collider: true).Add<T>(wire);

    [Fact]
    public void C1_doors_and_stairs_take_the_player_across_with_their_sound()
    {
        // some and some2 share one switch component at x 99.
        ways.some = Switch<somethingactive>("light", 99, s => s.thething = At(99));
        ways.some2 = ways.some;
        (ways.doorside2, ways.doorout2, ways.doorout3, ways.doorside3, ways.doorside4, ways.doorout4) = (At(0, -60), At(5, -60), At(10, -60), At(15, -60), At(20, -60), At(25, -60));
        // Doors on the y −80 row, each used both as a starting point and as a destination.
        GameObject Door(string name, float x) => Make(name, x, -80, collider: true);
        (ways.outsideway1, ways.outsideway2, ways.toilet1out, ways.toilet1side, ways.toilet2out, ways.toilet2side) =
            (Door("outsideway1", 0), Door("outsideway2", 5), Door("toilet1out", 10), Door("toilet1side", 15), Door("toilet2out", 20), Door("toilet2side", 25));
        (ways.buideout1, ways.buideside1, ways.buideout2, ways.buideside2, ways.buideout3, ways.buideside3) =
            (Door("buideout1", 30), Door("buideside1", 35), Door("buideout2", 40), Door("buideside2", 45), Door("buideout3", 50), Door("buideside3", 55));
        // Each trip names the object the player stands on, where W must take them, and the one
        // sound expected, or null for none. doorout1 and doorside1 come from the house as built.
        var trips = new (string, GameObject, string)[] {
            ("stairsside1", ways.doorout1, "stairs"), ("stairsout1", ways.doorside1, "stairs"), ("door1out", ways.doorside2, "door"),
            ("door1side", ways.doorout2, "door"), ("stairsside2", ways.doorout3, "stairs"), ("stairsout2", ways.doorside3, "stairs"),
            ("door2out", ways.doorside4, "door"), ("door2side", ways.doorout4, "door"), ("outsideway1", ways.outsideway2, null),
            ("outsideway2", ways.outsideway1, null), ("toilet2out", ways.toilet2side, "door"), ("toilet2side", ways.toilet2out, "door"),
            ("toilet1side", ways.toilet1out, "door"), ("buideout1", ways.buideside1, "stairs"), ("buideside1", ways.buideout1, "stairs"), ("buideout2", ways.buideside2, "stairs"),
            ("buideside2", ways.buideout2, "stairs"), ("buideout3", ways.buideside3, "stairs"), ("buideside3", ways.buideout3, "stairs") };
        // Six starting doors on the y −20 row, at x 0, 5, … 25 taken from their index.
        foreach (var (name, x) in new[] { "door1out", "door1side", "stairsside2", "stairsout2", "door2out", "door2side" }.Select((n, i) => (n, 5 * i)))
            Make(name, x, -20, collider: true);
        foreach (var (from, to, sound) in trips)
        {
            // Clearing the played list first lets SingleOrDefault check that exactly this trip's
            // sound played, or none at all.
            Host.Played.Clear();
            Press(GameObject.Find(from), KeyCode.W);
            Run(2);
            Assert.Equal(to.transform.position, body.transform.position);
            Assert.Equal(sound, Host.Played.SingleOrDefault()?.name);
        }
        // With key one held and an enemy placed far below, door1out no longer moves the player.
        Items.HasKeyOne = true;
        Object.Instantiate(Prefab("enemy1"), Vector3.down * 99, Quaternion.identity);
        Press(GameObject.Find("door1out"), KeyCode.W);
        Assert.Equal(GameObject.Find("door1out").transform.position, body.transform.position);
        // Once door3out exists, W alone at toilet1out leaves the player there; U then W takes them
        // across.
        Make("door3out");
        Press(ways.toilet1out, KeyCode.W);
        Assert.Equal(ways.toilet1out.transform.position, body.transform.position);
        Run(1, KeyCode.U);
        Run(1, KeyCode.W);
        Assert.Equal(ways.toilet1side.transform.position, body.transform.position);
        // U at point2 sends the player to way2 at y −99.
        Make("way2", 7, -99);
        Press(Make("point2", 7, -20, collider: true), KeyCode.U);
        Assert.Equal(-99, body.transform.position.y);
    }

    [Fact]
    public void C2_card_doors_open_only_with_their_card()
    {
        // The card doors: 101 leads to the gatehouse and 302 to its room side, both targets on the
        // y −60 row.
        Make("gatehousedoor", 0, -60, collider: true);
        Make("room302side", 5, -60, collider: true);
        var door101 = Make("door101", 0, -40, collider: true);
        var room302 = Make("room302out", 5, -40, collider: true);
        // Without a card, the door only plays its sound.
        Press(door101, KeyCode.W);
        Assert.Equal(-40, body.transform.position.y);
        Assert.Equal("door", Host.Played.Single().name);
        // card101 opens door 101 but not 302; the gatehouse door brings the player back up to −40.
        Items.card101 = true;
        Press(room302, KeyCode.W);
        Assert.Equal(-40, body.transform.position.y);
        Press(door101, KeyCode.W);
        Run(2);
        Assert.Equal(-60, body.transform.position.y);
        Press(GameObject.Find("gatehousedoor"), KeyCode.W);
        Assert.Equal(-40, body.transform.position.y);
        // card302 finally opens room 302, landing at (5, −60).
        Items.card302 = true;
        Press(room302, KeyCode.W);
        Assert.Equal(5, body.transform.position.x);
        Assert.Equal(-60, body.transform.position.y);
    }

    /// <summary>
    /// Five markers named name0 to name4 at x 0, 10, 20, 30 and 40 on row y.
    /// </summary>
    static GameObject[] Five(string name, float y) => Enumerable.Range(0, 5).Select(i => Make(name + i, 10 * i, y)).ToArray();

    [Fact]
    public void C3_the_elevator_takes_the_player_between_floors()
    {
        // The big button holds the floor lights from the basement to floor 4.
        var big = Make("bigbutton").Add<elevatotbigbutton>(b =>
        {
            var l = Five("biglight", -90);
            (b.basementLight, b.floor1Light, b.floor2Light, b.floor3Light, b.floor4Light) = (l[0], l[1], l[2], l[3], l[4]);
        });
        // The small panel works the elevator: it holds its own lights, the way lights on the −73
        // row, the call buttons, the big button and a handle drawer.
        var panel = Switch<elevatorbuttonsmall>("panel", 0, p =>
        {
            (p.animator, p.bigbutton, p.bigButtonController, p.player) = (p.gameObject.Add<Animator>(), big.gameObject, big, Rules);
            var l = Five("light", -90);
            (p.basementLight, p.floor1Light, p.floor2Light, p.floor3Light, p.floor4Light) = (l[0], l[1], l[2], l[3], l[4]);
            l = Five("way", -73);
            (p.basementWayLight, p.floor1WayLight, p.floor2WayLight, p.floor3WayLight, p.floor4WayLight) = (l[0], l[1], l[2], l[3], l[4]);
            l = Five("call", -90);
            (p.basementCallButton, p.floor1CallButton, p.floor2CallButton, p.floor3CallButton, p.floor4CallButton) = (l[0], l[1], l[2], l[3], l[4]);
            p.handle = Make("handle").Add<deskdrawer>(d => (d.deskon, d.deskoff, d.button) = (Make("on"), Make("off"), true));
        });
        // One door per level, 0 for the basement up to 4, each pointing back at the panel and the
        // big button.
        var floors = Enumerable.Range(0, 5).Select(i => Make("eledoor" + i, 10 * i, -70, collider: true).Add<nowlevel>(n =>
            (n.thislevel, n.panel, n.elebig, n.animator) = (i, panel, big, n.gameObject.Add<Animator>()))).ToArray();
        (ways.elevatorButtons, ways.elevator, ways.basementLevel, ways.floorLevel1, ways.floorLevel2, ways.floorLevel3, ways.floorLevel4) =
            (panel, Make("car", 0, -40), floors[0], floors[1], floors[2], floors[3], floors[4]);
        // U on the panel shows the big button and takes control away.
        Press(panel.gameObject, KeyCode.U);
        Assert.True(big.gameObject.activeSelf);
        Assert.False(Rules.control);
        // S, S and then five W, each after a free frame, leave level 3 chosen.
        foreach (var key in new[] { KeyCode.S, KeyCode.S, KeyCode.W, KeyCode.W, KeyCode.W, KeyCode.W, KeyCode.W })
        {
            Run(1);
            Run(1, key);
        }
        Assert.Equal(3, big.level);
        // U confirms the choice: the big button hides and the floor 3 light shows.
        Run(2, KeyCode.U);
        Assert.False(big.gameObject.activeSelf);
        Assert.True(panel.floor3Light.activeSelf);
        // 2.8 s after the choice, W at the door does nothing yet. 0.2 s later the panel and floor
        // 3 doors are open and the panel's change value is 1.
        var door = Make("elevatordoor", 3, -40, collider: true);
        Seconds(2.8f);
        Press(door, KeyCode.W);
        Assert.False(panel.doortrue);
        Assert.Equal(3, body.transform.position.x);
        Seconds(0.2f);
        Assert.True(panel.doortrue && floors[3].doortrue && !floors[0].doortrue);
        Assert.Equal(1, panel.animator.GetInteger("change"));
        // W now lets the player out at floor 3's way light.
        Press(door, KeyCode.W);
        Assert.Equal(panel.floor3WayLight.transform.position, body.transform.position);
        // U at floor 1's door calls the car there within 2.1 s; W then puts the player in the car.
        Press(floors[1].gameObject, KeyCode.U);
        Seconds(2.1f);
        Assert.Equal(1, panel.nowlevel);
        Press(floors[1].gameObject, KeyCode.W);
        Assert.Equal(ways.elevator.transform.position, body.transform.position);
    }

    [Fact]
    public void C4_the_outside_passage_goes_out_and_sends_back()
    {
        // The walker stands on outsideout1; W takes it to outsideside1 at x 5, and one frame later
        // it is back at x 0.
        var walker = Make("walker", 0, -40, "Player", true).Add<playerchangeway2>(w =>
            (w.outsideout1, w.outsideside1) = (Make("outsideout1", 0, -40, collider: true), Make("outsideside1", 5, -40, collider: true)));
        Run(1);
        Run(2, KeyCode.W);
        Assert.Equal(5, walker.transform.position.x);
        Run(1);
        Assert.Equal(0, walker.transform.position.x);
    }

    [Fact]
    public void C5_the_automatic_door_opens_and_closes_with_the_player()
    {
        // The animator's close value is 1, with one hiss, while the player is inside, and 0 once
        // they leave.
        var door = Switch<outsidebuidedoor>("autodoor", 0, d => (d.openSound, d.vois) = (new AudioClip("hiss"), d.gameObject));
        var an = door.gameObject.Add<Animator>();
        Put(body, 0, -40);
        Run(2);
        Assert.Equal(1, an.GetInteger("close"));
        Assert.Equal("hiss", Host.Played.Single().name);
        Put(body, 0);
        Run(2);
        Assert.Equal(0, an.GetInteger("close"));
    }

    [Fact]
    public void C6_a_key_locked_thing_opens_with_key_one_and_notes_vanish()
    {
        // One wiring serves all three ceshi pieces: the lock, a note named explain and a quit
        // piece.
        System.Action<ceshi> wire = c => (c.player, c.playeraniame, c.PickupSound, c.Camera1) = (Items, Make("a").Add<Animator>(), new AudioClip("pickup"), Rules.Camera1);
        var locked = Switch("lock", 0, wire);
        Make("explain").Add(wire).name = "explain";
        Make("quit").Add(wire).TouchQuitEnabled = true;
        // Without key one the lock stays. With it, U destroys the lock and plays the pickup sound.
        Press(locked.gameObject, KeyCode.U);
        Assert.True(locked);
        Items.HasKeyOne = true;
        Run(1, KeyCode.U);
        Assert.False(locked);
        Assert.Equal("pickup", Host.Played.Single().name);
        // The note is still there 4.8 s later and gone 0.2 s after that.
        Seconds(4.8f);
        Assert.NotNull(GameObject.Find("explain"));
        Seconds(0.2f);
        Assert.Null(GameObject.Find("explain"));
        // With touch quit enabled, a touch on the object at (200, 200) asks the host to quit.
        Make("0.e", 200, 200, collider: true);
        Host.Touch(new Vector3(200, 200, 0), TouchPhase.Began);
        Run(1);
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void C7_switches_toggle_once_or_each_time_and_close_themselves()
    {
        // loop toggles on each press and once stays on. auto also closes itself after 1 s. other
        // and pushed are switched by the crate and barrel standing on them, and pick uses I.
        var loop = Switch<somethingactive>("loop", 0, s => (s.thething, s.loop) = (At(0), true));
        var once = Switch<somethingactive>("once", 10, s => s.thething = At(10));
        var auto = Switch<somethingactive>("auto", 20, s => (s.thething, s.loop, s.autoclose, s.autoclosetime) = (At(20), true, true, 1));
        var other = Switch<somethingactive>("other", 30, s => (s.thething, s.othertrigger) = (At(30), true));
        var pick = Switch<someactive2>("pick", 40, s => s.thething = At(40));
        var pushed = Switch<somethingactive>("pushed", 50, s => (s.thething, s.othertrigger, s.loop) = (At(50), true, true));
        Make("crate", 30, -40, collider: true);
        Make("barrel", 50, -40, collider: true);
        // Each switch is pressed twice: Press, a free frame, then two frames of the key.
        foreach (var s in new Component[] { loop, once, auto, pick })
        {
            Press(s.gameObject, s == pick ? KeyCode.I : KeyCode.U);
            Run(1);
            Run(2, s == pick ? KeyCode.I : KeyCode.U);
        }
        Run(1);
        // After two presses loop is off and once is still on; the crate and barrel have already
        // turned other and pushed on.
        Assert.False(loop.itactive);
        Assert.True(once.itactive && once.thething.activeSelf && other.thething.activeSelf && pick.itactive && pushed.itactive);
        Run(1);
        // pushed stays on while the barrel stays; auto, pressed twice, is off.
        Assert.True(pushed.itactive);
        Assert.False(auto.itactive);
        Run(1, KeyCode.U);
        // A single press at auto turns it on, and 1.1 s later it has closed itself.
        Put(body, 20, -40);
        Run(1);
        Run(2, KeyCode.U);
        Assert.True(auto.itactive);
        Seconds(1.1f);
        Assert.False(auto.itactive);
        Put(body, 0, -40);
        // A touch on the Use_B button acts as U and turns loop back on.
        Make("Use_B", 110, 100, collider: true);
        Host.Touch(new Vector3(110, 100, 0), TouchPhase.Began);
        Run(3);
        Assert.True(loop.itactive);
    }

    [Fact]
    public void C8_a_picture_shows_on_U_and_hides_on_U_or_leaving()
    {
        var picture = Switch<picture>("picture", 0, p => p.PictureObject = At(0));
        // U shows the picture and U hides it; shown again, it hides when the player steps off.
        Press(picture.gameObject, KeyCode.U);
        Run(1);
        Assert.True(picture.PictureObject.activeSelf);
        Run(1, KeyCode.U);
        Run(1);
        Assert.False(picture.PictureObject.activeSelf);
        Run(1, KeyCode.U);
        Put(body, 0);
        Run(2);
        Assert.False(picture.PictureObject.activeSelf);
    }

    [Fact]
    public void C9_rooms_show_while_the_player_is_inside_and_darken_for_the_lamp()
    {
        // The room fades together with its child wall, which starts hidden. The hall fades for the
        // chapter-two player and sets dark on its lamp.
        var room = Switch<SpriteRenderer>("room", 0);
        var wall = Make("wall", 0, -40, parent: room.gameObject).Add<SpriteRenderer>();
        wall.gameObject.SetActive(false);
        room.gameObject.Add<sence>();
        var lamp = Chapter2();
        var hall = Switch<SpriteRenderer>("hall", 20);
        hall.gameObject.Add<scene2>(s => (s.dark, s.player) = (true, lamp));
        Run(1);
        // Alphas sum to 0 with nobody inside, 3 when each piece's player is in, and 0 again once
        // both leave, which also clears dark.
        Assert.Equal(0, room.material.color.a + wall.material.color.a + hall.material.color.a);
        Put(body, 0, -40);
        Put(lamp.gameObject, 20, -40);
        Run(2);
        Assert.Equal(3, room.material.color.a + wall.material.color.a + hall.material.color.a);
        Assert.True(lamp.dark);
        Put(body, 0);
        Put(lamp.gameObject, 0, 100);
        Run(2);
        Assert.Equal(0, room.material.color.a + wall.material.color.a + hall.material.color.a);
        Assert.False(lamp.dark);
    }

    [Fact]
    public void C10_touching_spawns_once_or_on_a_key()
    {
        // bats spawns once on touch; owls waits for U.
        var bats = Switch<someinstantiate>("bats", 0, s => (s.some, s.onetime) = (Prefab("bat"), true));
        Switch<someinstantiate>("owls", 10, s => (s.some, s.ispress, s.pressU) = (Prefab("owl"), true, true));
        Put(body, 0, -40);
        Run(3);
        // The bat appears on the floor and its spawner is destroyed; the owl appears only after U.
        Assert.Equal(-40, GameObject.Find("bat(Clone)").transform.position.y);
        Assert.False(bats);
        Put(body, 10, -40);
        Run(3);
        Assert.Null(GameObject.Find("owl(Clone)"));
        Run(2, KeyCode.U);
        Assert.NotNull(GameObject.Find("owl(Clone)"));
    }

    [Fact]
    public void C11_touching_makes_a_sound()
    {
        // Touching the creak piece spawns its sound prefab at the piece's x of 20.
        Switch<triggervoid>("creak", 20, t => t.somevoid = Prefab("creaking"));
        Put(body, 20, -40);
        Run(1);
        Assert.Equal(20, GameObject.Find("creaking(Clone)").transform.position.x);
    }

    [Fact]
    public void C12_sound_zones_play_and_mute_with_the_player_in_and_out()
    {
        // Inside, the voice plays and the music is unmuted; outside, the voice stops and the music
        // mutes again.
        var voice = Switch<AudioSource>("voice", 0);
        voice.gameObject.Add<VoiceTrigger>();
        var bgm = Switch<AudioSource>("bgm", 0, a => a.mute = true);
        bgm.gameObject.Add<BackgroundMusic>();
        Put(body, 0, -40);
        Run(2);
        Assert.True(voice.isPlaying && !bgm.mute);
        Put(body, 0);
        Run(1);
        Assert.False(voice.isPlaying || !bgm.mute);
    }

    [Fact]
    public void C13_a_prompt_shows_while_the_player_is_near()
    {
        // The prompt picture stays hidden until the player stands on the piece and hides again
        // once they leave.
        var prompt = Switch<DoorPrompt>("prompt", 0, d => d.PromptPicture = At(0));
        Run(1);
        Assert.False(prompt.PromptPicture.activeSelf);
        Put(body, 0, -40);
        Run(2);
        Assert.True(prompt.PromptPicture.activeSelf);
        Put(body, 0);
        Run(1);
        Assert.False(prompt.PromptPicture.activeSelf);
    }
}
