/*
 * Checks level one's enemies frame by frame: shooters walking, stopping, firing and dying, their
 * bullets, and the rusher. Each test reloads the scene, switches off whatever would interfere,
 * then counts frames with Run.
 */
using UnityEngine;
using Xunit;
using static Game;

public class EnemyTests
{
    [Fact]
    public void A_shooter_walks_at_the_player_at_half_a_unit_a_second_and_stops_within_2_75()
    {
        Load(1);
        Off("Infection");
        var shooter = Get<Shooter>("Shooter");
        // At the test's half a unit a second, the 0.5 drop over the next 50 frames means 50 frames
        // make one second.
        Run("2");
        float before = shooter.distance;
        Run("50");
        Assert.Equal(before - 0.5f, shooter.distance, 2);
        // Two units left of the shooter is inside the 2.75 stop range, so the shooter must not
        // move for the next 20 frames.
        GameObject.Find("PainKiller").transform.position = shooter.transform.position + new Vector3(-2, 0, 0);
        var stop = shooter.transform.position;
        Run("20");
        Assert.Equal(stop, shooter.transform.position);
    }

    [Fact]
    public void A_shooter_survives_its_fourth_hit_and_dies_on_its_fifth()
    {
        Load(1);
        var functions = Get<Functions>("Functions");
        var shooter = Get<Shooter>("Shooter");
        shooter.hitCounter = 4;
        Run("1");
        Assert.Equal(2, Count("Shooter"));
        float health = functions.healt;
        // Four hits leave both shooters standing; the fifth removes one, counts a kill and adds
        // 0.1 health.
        shooter.hitCounter = 5;
        Run("1");
        Assert.Equal(1, Count("Shooter"));
        Assert.Equal(1, functions.killCount);
        Assert.Equal(health + 0.1f, functions.healt, 4);
    }

    [Fact]
    public void A_shooter_gun_fires_at_the_player_at_once_then_every_3_to_5_seconds()
    {
        Load(1);
        Off("Infection");
        Run("1");
        Assert.Equal(2, Count("EnemyBullet(Clone)"));
        var shooter = GameObject.Find("Shooter").transform;
        Assert.True(GameObject.Find("ShooterGun").transform.position.x < shooter.position.x);
        var player = Get<PainKiller>("PainKiller");
        // By frame 146 the first two bullets have hit; by frame 271, about 5.4 seconds in, two
        // more have.
        Run("145");
        Assert.Equal(2, player.hitCounter);
        Run("125");
        Assert.Equal(4, player.hitCounter);
    }

    [Fact]
    public void An_enemy_bullet_passes_shooters_stands_the_player_and_is_gone()
    {
        Load(1);
        Off("Infection");
        var player = Get<PainKiller>("PainKiller");
        // Placed at (6, -7) and moving right, the player meets both bullets within 20 frames, and
        // the hits zero its horizontal velocity.
        player.transform.position = new Vector3(6, -7, 0);
        player.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 0);
        Run("20");
        Assert.Equal(2, player.hitCounter);
        Assert.Equal(0, Count("EnemyBullet(Clone)"));
        Assert.Equal(0f, player.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void A_rusher_runs_at_the_player_blows_up_once_and_falls_to_one_hit()
    {
        Load(1);
        Off("Shooter");
        // Only the first Infection found is switched off, unlike Off, which repeats until none is
        // found.
        GameObject.Find("Infection").SetActive(false);
        Run("3");
        var rusher = Get<Rusher>("Rusher(Clone)");
        float before = rusher.distance;
        // 0.5 units in 5 frames is five units a second.
        Run("5");
        Assert.Equal(before - 0.5f, rusher.distance, 2);
        Run("71");
        Assert.Equal(1, Get<PainKiller>("PainKiller").hitCounter);
        Assert.Equal(1, Count("Rusher(Clone)"));
        Get<Rusher>("Rusher(Clone)").hitCounter++;
        Run("1");
        Assert.Equal(0, Count("Rusher(Clone)"));
    }
}
