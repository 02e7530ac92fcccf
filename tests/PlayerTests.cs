/*
 * Checks the player's walking and facing, and the camera that follows it, whose depth and held
 * axes change inside the XAxis and YAxis strips.
 */
using UnityEngine;
using Xunit;
using static Game;

public class PlayerTests
{
    [Fact]
    public void The_player_walks_on_WASD_at_4_units_a_second_and_idles()
    {
        Load(1);
        Run("50 D");
        var player = Get<PainKiller>("PainKiller");
        var animator = player.GetComponent<Animator>();
        // 50 frames, one second, at 4 units a second put the player at x -2, so it starts at x -6.
        Assert.Equal(-2f, player.transform.position.x, 3);
        Assert.Equal(true, animator.parameters["isWalking"]);
        Assert.Equal(1f, animator.parameters["velX"]);
        Run("1");
        Assert.Equal(false, animator.parameters["isWalking"]);
    }

    [Fact]
    public void Holding_the_button_turns_the_player_toward_the_cursor()
    {
        Load(1);
        Run("1 click 100 420");
        var animator = Get<Animator>("PainKiller");
        Assert.Equal(-1f, animator.parameters["velX"]);
        Assert.Equal(1f, animator.parameters["velY"]);
    }

    [Fact]
    public void The_camera_follows_at_z_minus_20_and_holds_x_inside_the_XAxis_strip()
    {
        Load(1);
        Run("25 D");
        var camera = GameObject.Find("Main Camera").transform;
        // 25 frames right take the player to x -4, and the camera matches it.
        Assert.Equal(-4f, camera.position.x, 3);
        Assert.Equal(-20f, camera.position.z);
        // 80 frames left, 6.4 units, reach the XAxis strip: camera x freezes and the player walks
        // on past it.
        Run("80 A");
        Assert.True(Get<PainKiller>("PainKiller").freezeonx);
        Assert.True(camera.position.x > GameObject.Find("PainKiller").transform.position.x + 0.5f);
    }

    [Fact]
    public void The_camera_holds_y_inside_the_YAxis_strip_and_goes_to_z_minus_10_inside_both()
    {
        Load(1);
        // 40 frames left and 90 up, 3.2 and 7.2 units, place the player inside both strips, giving
        // z -10; 20 frames right, 1.6 units, leave the XAxis strip, so x follows again while y
        // stays held.
        Run("40 A");
        Run("90 W");
        var camera = GameObject.Find("Main Camera").transform;
        Assert.Equal(-10f, camera.position.z);
        Run("20 D");
        var player = GameObject.Find("PainKiller").transform;
        Assert.Equal(player.position.x, camera.position.x);
        Assert.True(camera.position.y < player.position.y - 0.5f);
        Assert.Equal(-20f, camera.position.z);
    }
}
