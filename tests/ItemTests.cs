/*
 * Tests chapter one's items through the house player: pickups, music boxes and drawers, saved
 * flags, the talisman, icons and one-time drops. Each test starts from a scene built by House on
 * cleared saves. Tests that rebuild part-way call Host.Clear and House again without deleting
 * PlayerPrefs, so saved values carry over into the new scene. Flags are read straight from
 * Playeritemeffect and fuzhoupick, and removed objects are checked by name.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class ItemTests : InHouse
{
    fuzhoupick Talisman => body.GetComponent<fuzhoupick>();

    [Fact]
    public void B1_each_item_picked_up_sets_its_flag_and_leaves_the_scene()
    {
        // The getters capture items, so each one reads its field after its own pickup.
        var items = Items;
        var flags = new (string, System.Func<bool>)[] { ("key1(Clone)", () => items.HasKeyOne), ("disc3(Clone)", () => items.disc),
            ("crowbar", () => items.HasCrowbar), ("card101", () => items.card101), ("card302", () => items.card302),
            ("carkey", () => items.carkey), ("oil", () => items.HasOil) };
        Put(body, 0, -5);
        foreach (var (name, held) in flags)
        {
            Make(name, 50, -5, "item", true);
            Make(name, 0, -5, "item", true);
            Run(1);
            Run(2, KeyCode.I);
            Assert.True(held(), name);
            Assert.False(items.rem.thething.activeSelf);
            Run(2);
            Assert.Null(GameObject.Find(name));
            Assert.NotNull(GameObject.Find("get(Clone)"));
        }
    }

    [Fact]
    public void B2_music_boxes_take_the_discs_and_play_one_music_at_a_time()
    {
        Items.disc = true;
        Put(body, 20);
        Run(1);
        Run(2, KeyCode.I);
        Assert.True(GameObject.Find("disc").activeSelf && GameObject.Find("disc2").activeSelf);
        Assert.Contains(Host.Played, clip => clip.name == "discopen");
        Run(1, KeyCode.U);
        Run(2);
        Assert.Equal(3, GameObject.Find("music1(Clone)").transform.position.y);
        // U at x 24 ends music1 and starts music2 there; a further U stops it, so only one music
        // plays at a time.
        Put(body, 24);
        Run(1);
        Run(1, KeyCode.U);
        Run(2);
        Assert.Null(GameObject.Find("music1(Clone)"));
        Assert.Equal(24, GameObject.Find("music2(Clone)").transform.position.x);
        Run(1, KeyCode.U);
        Run(2);
        Assert.Null(GameObject.Find("music2(Clone)"));
    }

    [Fact]
    public void B3_the_drawer_opens_and_closes_with_its_sound()
    {
        // The first U opens the drawer with its sound; the second closes it again.
        Put(body, 20);
        Run(2);
        Run(1, KeyCode.U);
        Run(1);
        Assert.True(GameObject.Find("musicboxon").activeSelf);
        Assert.Null(GameObject.Find("musicboxoff"));
        Assert.Equal("drawer", Host.Played[0].name);
        Run(1, KeyCode.U);
        Run(1);
        Assert.Null(GameObject.Find("musicboxon"));
    }

    [Fact]
    public void B4_the_drawer_drops_its_disc_once()
    {
        // Renaming the first drop means any second drop would show up under its clone name.
        Make("dropper", 0, -5, collider: true).Add<ItemDropper>(d => d.disc1 = Prefab("disc3"));
        Put(body, 0, -5);
        Run(1);
        Run(1, KeyCode.U);
        GameObject.Find("disc3(Clone)").name = "dropped";
        Run(1);
        Run(1, KeyCode.U);
        Assert.Null(GameObject.Find("disc3(Clone)"));
    }

    [Fact]
    public void B5_items_already_held_are_taken_from_the_scene_at_start()
    {
        // The saved talisman flag makes the keeper remove the talisman from the rebuilt scene on
        // its first frame.
        PlayerPrefs.SetInt("fuzhou", 1);
        Host.Clear();
        body = House();
        Make("leling", 40);
        Make("keeper").Add<dontdestroy>(d => (d.player, d.player2) = (Items, Talisman));
        Run(1);
        Assert.Null(GameObject.Find("leling"));
    }

    [Fact]
    public void B6_a_collectible_vanishes_at_the_players_touch()
    {
        // Both sit on the player, but only item number 1 vanishes.
        Make("coin", 0, -5, collider: true).Add<CollectibleItem>(c => c.itemnumb = 1);
        Make("stone", 0, -5, collider: true).Add<CollectibleItem>(c => c.itemnumb = 2);
        Put(body, 0, -5);
        Run(2);
        Assert.Null(GameObject.Find("coin"));
        Assert.NotNull(GameObject.Find("stone"));
    }

    [Fact]
    public void B7_a_save_point_saves_and_a_new_scene_restores()
    {
        // Standing at x −5 saves the flags set here. The rebuilt house reads them back together
        // with the position, leaves the unheld key false and removes the two objects made before
        // its first frame.
        Items.HasCrowbar = Items.card302 = Talisman.fuzhoutrue = true;
        Run(1);
        Put(body, -5);
        Run(1);
        Host.Clear();
        body = House();
        Make("room3anemi");
        Make("door3out");
        Run(1);
        Assert.True(Items.HasCrowbar && Items.card302 && Talisman.fuzhoutrue);
        Assert.False(Items.HasKeyOne);
        Assert.Null(GameObject.Find("room3anemi") ?? GameObject.Find("door3out"));
        Assert.Equal(-5, body.transform.position.x);
    }

    [Fact]
    public void B8_the_talisman_is_taken_worn_thrown_and_kills_an_enemy()
    {
        // Picking up the talisman shows only the first worn sprite; E throws it and clears the
        // flag.
        Make("leling", 0, -5, "item", true);
        Put(body, 0, -5);
        Run(1);
        Run(1, KeyCode.I);
        Run(1);
        Assert.True(Talisman.fuzhoutrue);
        Assert.Null(GameObject.Find("leling"));
        Assert.NotNull(GameObject.Find("fuzhou1"));
        Assert.Null(GameObject.Find("fuzhou2"));
        Run(1, KeyCode.E);
        Assert.False(Talisman.fuzhoutrue);
        var thrown = GameObject.Find("leling(Clone)");
        // An enemy is placed on the thrown talisman's spot; two frames later both are destroyed.
        var enemy = Make("enemy1", 0, -5, "enemy", true);
        Run(2);
        Assert.False(thrown || enemy);
    }

    [Fact]
    public void B9_each_item_held_shows_its_icon()
    {
        var box = Make("itembox").Add<itembox>(b =>
        {
            (b.player, b.player2) = (Items, Talisman);
            (b.disc, b.crowbar, b.leling, b.key1Object) = (Make("icon disc"), Make("icon crowbar"), Make("icon leling"), Make("icon key"));
            (b.card302, b.cardgate, b.oilObject, b.carkey) = (Make("icon 302"), Make("icon 101"), Make("icon oil"), Make("icon carkey"));
        });
        // Each icon follows its own flag; the gate card icon follows card101.
        Items.HasCrowbar = Talisman.fuzhoutrue = Items.card101 = true;
        Run(1);
        Assert.True(box.crowbar.activeSelf && box.leling.activeSelf && box.cardgate.activeSelf);
        Assert.False(box.disc.activeSelf || box.key1Object.activeSelf || box.card302.activeSelf || box.oilObject.activeSelf || box.carkey.activeSelf);
    }

    [Fact]
    public void B10_a_switch_drops_its_item_once()
    {
        var off = Make("off switch");
        var on = Make("on switch");
        Make("drop off", 7).Add<dropsomething>(d => (d.buttom, d.item) = (off, Prefab("oil")));
        // The second dropper starts with itactive false. Nothing drops while the switches are as
        // made. After off is hidden and on shown, each drops once, and renaming the drops proves
        // no second one follows.
        Make("drop on", 9).Add<dropsomething>(d => (d.buttom, d.item, d.itactive) = (on, Prefab("card"), false));
        Run(2);
        Assert.Null(GameObject.Find("oil(Clone)") ?? GameObject.Find("card(Clone)"));
        off.SetActive(false);
        on.SetActive(true);
        Run(1);
        GameObject.Find("oil(Clone)").name = "dropped";
        GameObject.Find("card(Clone)").name = "dropped";
        Run(2);
        Assert.Null(GameObject.Find("oil(Clone)") ?? GameObject.Find("card(Clone)"));
    }

    [Fact]
    public void B11_a_lost_thing_respawns_for_two_seconds_and_F8_clears_the_save()
    {
        var guard = Make("guard", 4, 4);
        // When the guard is destroyed, a ghost appears at its last spot (y 4) and is gone 2.1
        // seconds later. F8 then resets the saved way to 0.
        Make("watch").Add<somediesomelife>(s => (s.diename, s.lifename, s.somelife) = ("guard", "ghost(Clone)", Prefab("ghost")));
        Run(1);
        Object.Destroy(guard);
        Run(2);
        Assert.Equal(4, GameObject.Find("ghost(Clone)").transform.position.y);
        Seconds(2.1f);
        Assert.Null(GameObject.Find("ghost(Clone)"));
        PlayerPrefs.SetInt("way", 2);
        Run(1, KeyCode.F8);
        Assert.Equal(0, PlayerPrefs.GetInt("way"));
    }
}
