/*
 * Checks the title scene: the intro that enter plays and the delayed load of level one, the figure
 * walking on the arrow keys, and sprites chosen by the cursor zone.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Game;

public class TitleTests
{
    [Fact]
    public void Enter_plays_the_intro_and_loads_level_one_after_2_8_seconds()
    {
        Load(0);
        Run("enter");
        Assert.Equal(1, Get<Animator>("killerrrr_00000").parameters["enter"]);
        // 2.8 seconds is 140 frames: after enter plus 139 frames the scene is still 0, and within
        // four more level one is active, since a load runs at the start of the frame after
        // LoadScene.
        Run("139");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Run("4");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(GameObject.Find("PainKiller"));
    }

    [Fact]
    public void The_title_figure_walks_on_the_arrow_keys_and_faces_the_cursor()
    {
        Load(0);
        Run("20 Left");
        var figure = GameObject.Find("killerrrr_00000");
        Assert.Equal(-7.6f, figure.transform.position.x, 3);
        Assert.Equal(-1f, figure.GetComponent<Animator>().parameters["velX"]);
        // Walking left set velX to -1; a click turns the figure to face the cursor, velX 1 and
        // velY 0.
        Run("1 click 700 330");
        Assert.Equal(1f, figure.GetComponent<Animator>().parameters["velX"]);
        Assert.Equal(0f, figure.GetComponent<Animator>().parameters["velY"]);
    }

    [Fact]
    public void Killer_swaps_sprite_and_controller_by_the_cursor_zone()
    {
        Load(0);
        Run("1 click 220 420");
        var killer = Get<Killer>("killerrrr_00000");
        // A click at (220, 420) falls in the zone that picks sprite four and ControllerFour.
        Assert.Same(killer.four, killer.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(killer.ControllerFour, killer.GetComponent<Animator>().runtimeAnimatorController);
    }

    [Fact]
    public void Look_swaps_its_sprite_by_the_cursor_zone()
    {
        Load(0);
        Run("1 click 220 420");
        var look = Get<Look>("Look");
        Assert.Same(look.two, look.GetComponent<SpriteRenderer>().sprite);
    }
}
