/*
 * Checks the player's gun: aiming and firing at the cursor, the fire-rate limit, the holder's
 * depth, and bullets hitting shooters or passing the player.
 */
using UnityEngine;
using Xunit;
using static Game;

public class GunTests
{
    [Fact]
    public void The_gun_turns_its_holder_to_the_cursor_and_fires_toward_it()
    {
        Load(1);
        Run("1 click 700 420");
        var gun = GameObject.Find("Gun");
        var spawn = GameObject.Find("SpawnPoint").transform.position;
        var cursor = new Vector3(-1, 2, -20);
        var bullet = GameObject.Find("Bullet(Clone)").GetComponent<Rigidbody2D>();
        // Velocity is five times the spawn-to-cursor offset, not a unit direction, so a farther
        // click gives a faster bullet.
        Assert.Equal((cursor.x - spawn.x) * 5, bullet.velocity.x, 3);
        Assert.Equal((cursor.y - spawn.y) * 5, bullet.velocity.y, 3);
        Assert.True(GameObject.Find("GunHolder").transform.rotation.z > 0.1f);
        Assert.Equal(1f, gun.transform.position.z);
        Assert.Equal(1f, gun.GetComponent<Animator>().parameters["Shoot"]);
        // Holding S along with the button moves the gun from z 1 to z -2.
        Run("1 S click 700 420");
        Assert.Equal(-2f, gun.transform.position.z);
    }

    [Fact]
    public void The_gun_fires_at_most_every_0_2_seconds()
    {
        Load(1);
        Off("Infection");
        // The first shot comes at frame 1; ten frames, 0.2 seconds, pass without a second, which
        // comes by frame 12.
        Run("1 click 700 420");
        Run("9 click 700 420");
        Assert.Equal(1, Count("Bullet(Clone)"));
        Run("2 click 700 420");
        Assert.Equal(2, Count("Bullet(Clone)"));
    }

    [Fact]
    public void The_gun_holder_keeps_its_depth_and_steps_back_while_behind()
    {
        Load(1);
        var holder = Get<GunHolder>("GunHolder");
        Assert.Equal(-0.03f, holder.transform.position.z);
        // Setting behind moves the holder from z -0.03 to z -0.01 on the next frame.
        holder.behind = true;
        Run("1");
        Assert.Equal(-0.01f, holder.transform.position.z);
    }

    [Fact]
    public void A_bullet_that_reaches_a_shooter_counts_a_hit_and_is_gone()
    {
        Load(1);
        Off("Infection");
        Run("15");
        var shooter = Get<Shooter>("Shooter");
        // ClickAt turns the shooter's world position into a screen point, so the shot aims
        // straight at it.
        ClickAt(shooter.transform.position);
        Run("12");
        Assert.Equal(1, shooter.hitCounter);
        Assert.Equal(0, Count("Bullet(Clone)"));
    }

    [Fact]
    public void A_bullet_that_starts_on_the_player_is_not_stopped_by_it()
    {
        Load(1);
        Run("1 click 436 312");
        Assert.Equal(1, Count("Bullet(Clone)"));
    }
}
