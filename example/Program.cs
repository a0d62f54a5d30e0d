// The host's part for the game's start: builds the splash (scene 0) and the opening part of the house
// (scene 1) in code, as the scenes would hold them, and steps frames with the keys read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Make parents the object before it sets the position, and the Transform setter subtracts the
    /// parent's position. So x and y are world coordinates, not offsets from the parent, and z is
    /// always 0. A collider keeps the default unit scale, so it is a 1×1×1 box centred on that
    /// point.
    /// </summary>
    public static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged", bool collider = false, GameObject parent = null)
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        made.transform.position = new Vector3(x, y, 0);
        if (collider) made.AddComponent<Collider>();
        return made;
    }

    /// <summary>
    /// The wire callback runs on the new component before it is returned, so its fields are set
    /// before the host's next frame calls Start. The method returns the component, so calls can
    /// chain through .gameObject.
    /// </summary>
    public static T Add<T>(this GameObject target, Action<T> wire = null) where T : Component, new()
    {
        var added = target.AddComponent<T>();
        wire?.Invoke(added);
        return added;
    }

    /// <summary>
    /// The splash is the only thing built before any input is read, so it alone receives the first
    /// frames.
    /// </summary>
    public static danrudanchu Splash() =>
        Make("splash").Add<SpriteRenderer>().gameObject.Add<danrudanchu>(s => s.speed = 0.5f);

    /// <summary>
    /// The on and off objects sit at the drawer's own x. Only the drawer itself carries a collider.
    /// </summary>
    static deskdrawer Drawer(string name, float x) => Make(name, x, 0, collider: true).Add<deskdrawer>(d =>
    {
        d.openvoid = new AudioClip("drawer");
        d.deskon = Make(name + "on", x, 0);
        d.deskoff = Make(name + "off", x, 0);
    });

    // Five sets of clothes worn by a player, each a sprite with ClothesOne, as both players' fields take them.
    public static ClothesOne[] Clothes(string name, GameObject wearer)
    {
        var clothes = new ClothesOne[5];
        // The pieces are named name1 to name5 and placed at the wearer's position as its children.
        // Their local position is therefore zero, and they move with the wearer.
        for (int i = 0; i < 5; i++)
            clothes[i] = Make(name + (i + 1), wearer.transform.position.x, wearer.transform.position.y, parent: wearer).Add<SpriteRenderer>().gameObject.Add<ClothesOne>();
        return clothes;
    }

    /// <summary>
    /// The prefab is removed from the host's object list. It gets no frames and no trigger pairs,
    /// and GameObject.Find cannot find it. Only copies made from it take part in the game.
    /// </summary>
    public static GameObject Prefab(string name, string tag = "Untagged", bool collider = false) => Host.Prefab(Make(name, 0, 0, tag, collider));

    // The opening part of scene 1; returns the player.
    public static GameObject House()
    {
        var player = Make("player", 0, 0, "Player", true);
        player.Add<Animator>();
        var rules = player.Add<player>(p => p.speed = 4);
        var items = player.Add<Playeritemeffect>();
        var ways = player.Add<playerchangeway>();
        var talisman = player.Add<fuzhoupick>();

        // The five pieces fill clothesA to clothesE in order.
        var clothes = Clothes("clothes", player);
        (rules.clothesA, rules.clothesB, rules.clothesC, rules.clothesD, rules.clothesE) = (clothes[0], clothes[1], clothes[2], clothes[3], clothes[4]);
        rules.itemUi = Make("bag").Add<Animator>();
        rules.Camera1 = Make("Camera", 0, 0).Add<Camera>();
        // At z = -10 the camera is in front of everything Make places at z = 0. Rays from
        // ScreenPointToRay travel along +z, so they reach those colliders: entry is max(-10, -0.5)
        // = -0.5, which is within 0.5.
        rules.Camera1.transform.position = new Vector3(0, 0, -10);
        rules.Camera1.gameObject.Add<camera>(c => c.player = player);
        rules.bedside = Make("bedside", -8, 5);
        rules.bedout = Make("bedout", -14, 5);
        Make("bedcollider1", -8, 0, collider: true);
        Make("bedcollider11", -12, 0, collider: true);
        rules.story = Make("story", 0, -20).Add<story>(s =>
        {
            s.player = rules;
            s.thisstory = s.gameObject;
            s.playeranime = player.GetComponent<Animator>();
            s.enemy = Prefab("enemyanime");
            s.opendoor = new AudioClip("opendoor");
        });

        // The hint is a child placed on the player's own spot. While both are active, its collider
        // overlaps the player's, and the two send trigger messages to each other every frame.
        var hint = Make("hint", 0, 0, collider: true, parent: player).Add<remind1>(r =>
        {
            r.player = rules;
            r.thething = Make("hint picture", 0, 1, parent: player);
            r.thethingrender = r.thething.Add<SpriteRenderer>();
        });
        Make("disc", 20, 0);
        Make("disc2", 24, 0);
        Make("fuzhou1", 0.5f, 0, parent: player);
        Make("fuzhou2", -0.5f, 0, parent: player);
        // The get object is a prefab, so its destroyself runs only on copies made from it.
        var get = Prefab("get");
        get.Add<destroyself>(d => d.lifetime = 1);
        items.rem = hint;
        items.get = get;
        items.discopen = new AudioClip("discopen");
        // The two drawers stand at x 20 and 24, the same x as the disc objects and the music
        // points above them.
        items.musicbox = Drawer("musicbox", 20);
        items.musicbox2 = Drawer("musicbox2", 24);
        items.music1 = Prefab("music1").Add<AudioSource>();
        items.music2 = Prefab("music2").Add<AudioSource>();
        items.musicpoint = Make("musicpoint", 20, 3);
        items.musicpoint2 = Make("musicpoint2", 24, 3);
        talisman.rem = hint;
        talisman.player = rules;
        talisman.get = get;
        talisman.fuzhou = Prefab("leling", "item", true);
        talisman.fuzhou.Add<leling>();

        ways.acstairs = new AudioClip("stairs");
        ways.acdoor = new AudioClip("door");
        Make("stairsside1", 3, 0, collider: true);
        Make("stairsout1", 3, 10, collider: true);
        ways.doorout1 = Make("doorout1", 1, 10);
        ways.doorside1 = Make("doorside1", 5, 0);
        // Unit boxes overlap when their centres are at most 1 apart on each axis. For example, the
        // player at x = -2.2 touches the crowbar at -3, because 0.8 ≤ (1 + 1) / 2.
        Make("crowbar", -3, 0, "item", true);
        Make("way1", -5, 0);
        Make("savepoint", -5, 0, collider: true).Add<savegame>(s =>
        {
            s.player = items;
            s.player2 = talisman;
            s.positionway = 1;
        });
        return player;
    }
}

public static class Program
{
    public static void Main()
    {
        Scenes.Splash();
        GameObject player = null;
        // This counts the entries of Host.Played already reported, so each output line lists only
        // new sounds.
        int heard = 0;
        string line;
        // The loop ends at the end of input or once the game asks to quit.
        while (!Host.QuitAsked && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Every word that does not parse as an integer must be a KeyCode name. An unknown word
            // makes Enum.Parse throw, and nothing here catches it.
            var keys = words.Where(w => !int.TryParse(w, out _)).Select(Enum.Parse<KeyCode>).ToArray();
            // The first positive integer on the line sets the frame count; otherwise it is 1. "D
            // 10" holds D for 10 frames, while "D 0" or "D -3" steps one frame with D held.
            int frames = words.Select(w => int.TryParse(w, out var n) ? n : 0).FirstOrDefault(n => n > 0, 1);
            Host.Hold(keys);
            // The keys stay held across all frames of the line, so GetKeyDown is true only on the
            // first of them. Stepping stops at once when a scene change or quit is asked.
            for (int i = 0; i < frames && Host.SceneAsked == null && !Host.QuitAsked; i++) Host.Frame();
            Host.Release(keys);
            var said = new List<string>();
            // This is false until scene 1 is built, and also once the player is destroyed. In that
            // case the line just reports "splash".
            if (player)
            {
                var items = player.GetComponent<Playeritemeffect>();
                var held = new Dictionary<string, bool>
                {
                    ["key1"] = items.HasKeyOne, ["crowbar"] = items.HasCrowbar, ["disc"] = items.disc,
                    ["card101"] = items.card101, ["card302"] = items.card302, ["carkey"] = items.carkey,
                    ["oil"] = items.HasOil, ["talisman"] = player.GetComponent<fuzhoupick>().fuzhoutrue,
                };
                // Find returns only an active object named "story". Its number is reported only
                // when it is above 0.
                var story = GameObject.Find("story");
                said.Add($"player at {player.transform.position} facing {(player.GetComponent<player>().direction ? "right" : "left")}");
                said.Add("holds: " + string.Join(" ", held.Where(h => h.Value).Select(h => h.Key)));
                if (story && story.GetComponent<story>().storynumb > 0) said.Add("story " + story.GetComponent<story>().storynumb);
            }
            else said.Add("splash");
            if (Host.Played.Count > heard) said.Add("sounds: " + string.Join(" ", Host.Played.Skip(heard).Select(c => c.name)));
            // Host.Played is cleared only by Host.Clear, so this running count stays in step with
            // it.
            heard = Host.Played.Count;
            if (Host.SceneAsked != null) said.Add("asked for scene " + Host.SceneAsked);
            if (Host.QuitAsked) said.Add("asked to quit");
            Console.WriteLine(string.Join(" | ", said));
            // Only scene "1" is built here. Any other name stays in Host.SceneAsked, and the frame
            // loop runs only while that is null, so later lines step no frames.
            if (Host.SceneAsked == "1")
            {
                // Clear drops the splash and every other object, and empties the sound list and
                // the scene request. heard goes back to 0 to match the emptied list. PlayerPrefs
                // are not cleared, so saved values carry into the house.
                Host.Clear();
                heard = 0;
                // The house's behaviours get Start on the next frame that is stepped.
                player = Scenes.House();
            }
        }
    }
}
