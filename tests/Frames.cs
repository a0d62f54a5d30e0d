// Steps the engine stand-in for the tests: one test at a time, each on a cleared scene and cleared saves.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Frames
{
    /// <summary>
    /// xUnit builds a new instance for each test. The host and saves are static, so they are wiped
    /// here, and tests must not run in parallel.
    /// </summary>
    protected Frames()
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Keys are held for every frame of the run and released after, so one Run is one unbroken
    /// press.
    /// </summary>
    protected static void Run(int frames, params KeyCode[] keys)
    {
        Host.Hold(keys);
        for (int i = 0; i < frames; i++) Host.Frame();
        Host.Release(keys);
    }

    /// <summary>
    /// 30 frames a second. The 0.001 keeps float error from adding a frame: 0.3 s gives
    /// ceiling(8.999) = 9, not 10.
    /// </summary>
    protected static void Seconds(float seconds, params KeyCode[] keys) => Run((int)System.Math.Ceiling(seconds * 30 - 0.001), keys);

    // The second chapter's player as its scene holds it: player2 with its lamp (playeritem2) and its hint (remind).
    protected static playeritem2 Chapter2()
    {
        // The Player tag and the collider are what the triggers in the scenes look for.
        var body = Scenes.Make("player2", 0, 100, "Player", true);
        body.Add<Animator>();
        var walker = body.Add<player2>(p =>
        {
            (p.speed, p.itemUi) = (4.5f, Scenes.Make("bag2").Add<Animator>());
            var c = Scenes.Clothes("dress", body);
            (p.ClothesOne, p.ClothesTwo, p.ClothesThree, p.ClothesFour, p.ClothesFive) = (c[0], c[1], c[2], c[3], c[4]);
        });
        // The hint is a child of the body, so it moves with the player.
        var hint = Scenes.Make("hint2", 0, 100, collider: true, parent: body).Add<remind>(r =>
            (r.player, r.thething, r.thethingrender) = (walker, Scenes.Make("hint2 picture"), Scenes.Make("hint2 sprite").Add<SpriteRenderer>()));
        return body.Add<playeritem2>(l =>
        {
            (l.player, l.itemHint, l.AudioButtonON, l.AudioButtonOFF) = (walker, hint, Scenes.Make("lamp on"), Scenes.Make("lamp off"));
            (l.righflashlight, l.leftflashlight, l.elecligrig, l.elecliglef) = (Scenes.Make("torch right"), Scenes.Make("torch left"), Scenes.Make("beam right"), Scenes.Make("beam left"));
            (l.elecligrigopen, l.elecliglefopen) = (Scenes.Make("dark right"), Scenes.Make("dark left"));
        });
    }

    /// <summary>
    /// GameObject.Find sees only active objects, so a hidden or missing name throws here instead of
    /// returning a component.
    /// </summary>
    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static void Put(GameObject target, float x, float y = 0) => target.transform.position = new Vector3(x, y, 0);
}

// The house's player as the example builds it, for the tests of chapter one.
public abstract class InHouse : Frames
{
    protected GameObject body;
    protected InHouse() => body = Scenes.House();
    /// <summary>
    /// Read through body each time, since some tests rebuild the house and replace body.
    /// </summary>
    protected player Rules => body.GetComponent<player>();
    protected Playeritemeffect Items => body.GetComponent<Playeritemeffect>();
}
