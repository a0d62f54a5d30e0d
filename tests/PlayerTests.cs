/*
 * Checks the chapter-one player's own rules: walking by keys and by screen buttons, the bag,
 * clothes, the beds, the following camera and the item hint. Each test moves the house player with
 * Run and reads position, scale, Animator values and the player component's flags. Walking works
 * out at 4 units a second: 15 frames of D give x = 2, that is 2/15 per frame at 30 frames per
 * second.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class PlayerTests : InHouse
{
    int Walk => body.GetComponent<Animator>().GetInteger("walk");

    [Fact]
    public void A1_keys_walk_and_turn_the_player_until_control_is_taken()
    {
        // Thirty frames of A then cover 4 units back to x −2 and turn the player to scale −1.
        Run(15, KeyCode.D);
        Assert.Equal(2, body.transform.position.x, 2);
        Assert.Equal(1, Walk);
        Run(30, KeyCode.A);
        Assert.Equal(-2, body.transform.position.x, 2);
        Assert.Equal(-1, body.transform.localScale.x);
        Assert.False(Rules.direction);
        Run(1);
        Assert.Equal(0, Walk);
        // Without control, D no longer moves the player.
        Rules.control = false;
        Run(15, KeyCode.D);
        Assert.Equal(-2, body.transform.position.x, 2);
    }

    [Fact]
    public void A2_screen_buttons_walk_and_press_with_a_lockout()
    {
        // Three screen buttons at x 100, 110 and 120, all at y 100.
        foreach (var (button, x) in new[] { ("Left_B", 100), ("Use_B", 110), ("Pick_B", 120) })
            Make(button, x, 100, collider: true);
        Host.Touch(new Vector3(100, 100, 0), TouchPhase.Began);
        Run(10);
        Assert.True(body.transform.position.x < -1);
        Host.LiftTouches();
        Host.Touch(new Vector3(110, 100, 0), TouchPhase.Began);
        Run(1);
        Assert.True(Rules.U_B);
        Host.LiftTouches();
        // A moved touch on Pick_B does not set I_B within 6 frames but has by 14. A touch away
        // from every button clears all three flags.
        Host.Touch(new Vector3(120, 100, 0), TouchPhase.Moved);
        Run(6);
        Assert.False(Rules.I_B);
        Run(8);
        Assert.True(Rules.I_B);
        Host.LiftTouches();
        Host.Touch(new Vector3(300, 300, 0), TouchPhase.Began);
        Run(1);
        Assert.False(Rules.I_B || Rules.U_B || Rules.A_B);
    }

    [Fact]
    public void A3_the_bag_opens_stops_walking_and_closes()
    {
        Run(1, KeyCode.P);
        Assert.True(Rules.itemUi.GetBool("open"));
        // While the bag is open, D moves nothing; closing it leaves control on.
        Run(10, KeyCode.D);
        Assert.Equal(0, body.transform.position.x);
        Run(1);
        Run(1, KeyCode.P);
        Assert.False(Rules.itemUi.GetBool("open"));
        Assert.True(Rules.control);
    }

    [Fact]
    public void A4_a_choice_of_clothes_shows_that_set_alone()
    {
        foreach (var choice in new[] { 2, 3, 4, 5 })
        {
            // Two frames after each choice, only that clothes set renders.
            Rules.clothesChoice = choice;
            Run(2);
            for (int i = 1; i <= 5; i++) Assert.Equal(i == choice, Find<Renderer>("clothes" + i).enabled);
        }
    }

    [Fact]
    public void A5_the_beds_move_the_player_end_the_music_and_start_the_story()
    {
        var items = body.GetComponent<Playeritemeffect>();
        // With music1 playing at y 1, U at the bed at x −8 lifts the player to y 5, removes the
        // music and starts story 1. The bed at x −12 sends the player to x −14 and ends music2.
        Object.Instantiate(items.music1, Vector3.up, Quaternion.identity);
        Put(body, -8);
        Run(1);
        Run(1, KeyCode.U);
        Assert.Equal(5, body.transform.position.y);
        Assert.Null(GameObject.Find("music1(Clone)"));
        Assert.Equal(1, Rules.story.storynumb);
        Object.Instantiate(items.music2, Vector3.up, Quaternion.identity);
        Put(body, -12);
        Run(1);
        Run(1, KeyCode.U);
        Assert.Equal(-14, body.transform.position.x);
        Assert.Null(GameObject.Find("music2(Clone)"));
    }

    [Fact]
    public void A6_the_camera_keeps_its_offset_to_the_player()
    {
        Run(20, KeyCode.D);
        // The camera matches the player's x and keeps z at −10.
        var camera = GameObject.Find("Camera").transform.position;
        Assert.Equal(body.transform.position.x, camera.x, 3);
        Assert.Equal(-10, camera.z);
    }

    [Fact]
    public void A7_the_hint_shows_near_an_item_facing_with_the_player()
    {
        var hint = Find<remind1>("hint");
        // At x −2.5 the hint shows unflipped and flips once the player turns left. The chapter-two
        // hint near the cell shows and flips the same way, while the first hint, now far off,
        // hides.
        Put(body, -2.5f);
        Run(2);
        Assert.True(hint.thething.activeSelf);
        Assert.False(hint.thethingrender.flipX);
        Run(1, KeyCode.A);
        Assert.True(hint.thethingrender.flipX);
        Put(body, 0, -5);
        var hint2 = Chapter2().itemHint;
        Make("cell", 0, 100, "item", true);
        Run(2);
        Assert.False(hint.thething.activeSelf);
        Assert.True(hint2.thething.activeSelf && !hint2.thethingrender.flipX);
        Run(1, KeyCode.A);
        Assert.True(hint2.thethingrender.flipX);
    }
}
