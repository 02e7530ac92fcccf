/*
 * Checks level flow: clearing infection sites, the health drain and its bar, moving between levels
 * with stored health, game over and restart, and the level bar's segments and fills.
 */
using Rallelix.LevelBar;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void Standing_5_seconds_in_an_infection_site_clears_it()
    {
        Load(1);
        Off("Shooter");
        Run("62 W");
        Run("75 D");
        var functions = Get<Functions>("Functions");
        float health = functions.healt;
        // 200 more frames complete the stay: one of the two sites is removed, a kill is counted
        // and health rises despite the drain.
        Run("200");
        Assert.Equal(1, functions.killCount);
        Assert.True(functions.healt > health);
        Assert.Equal(1, Count("Infection"));
    }

    [Fact]
    public void Leaving_an_infection_site_early_starts_its_count_again()
    {
        Load(1);
        Off("Shooter");
        Run("62 W");
        Run("75 D");
        Run("100");
        // Stepping off after 100 frames and back resets the count, so 150 more frames, three
        // seconds, are not enough and both sites remain.
        Run("50 A");
        Run("50 D");
        Run("150");
        Assert.Equal(2, Count("Infection"));
    }

    [Fact]
    public void Health_drains_into_the_bar_and_four_kills_load_level_two_with_it()
    {
        Load(1);
        var functions = Get<Functions>("Functions");
        // Health is 0.98 after the first frame and 0.96 after 51 more, falling in 0.02 steps.
        Assert.Equal(0.98f, functions.healt, 4);
        Run("51");
        Assert.Equal(0.96f, functions.healt, 4);
        Assert.Equal(functions.healt, Get<Image>("Fill").fillAmount);
        // Four kills load level two; the health at that moment, 0.96, is stored, and the new scene
        // takes one more step to 0.94.
        functions.killCount = 4;
        Run("2");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(0.96f, PlayerPrefs.GetFloat("healt", 1), 4);
        Assert.Equal(0.94f, Get<Functions>("Functions").healt, 4);
    }

    [Fact]
    public void Level_two_cleared_goes_back_to_level_one()
    {
        Load(1);
        Get<Functions>("Functions").killCount = 4;
        Run("2");
        Get<Functions>("Functions").killCount = 4;
        Run("2");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, PlayerPrefs.GetInt("level", 1));
    }

    [Fact]
    public void Health_below_zero_shows_game_over_resets_stored_health_and_restart_reloads()
    {
        Load(1);
        Get<Functions>("Functions").healt = 0.01f;
        // From 0.01 the next 0.02 step goes below zero, showing the panel and storing full health,
        // so the restarted level again shows 0.98.
        Run("51");
        Assert.NotNull(GameObject.Find("GameOverPanel"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("healt", 0));
        Run("restart");
        Run("1");
        Assert.Null(GameObject.Find("GameOverPanel"));
        Assert.Equal(0.98f, Get<Functions>("Functions").healt, 4);
    }

    [Fact]
    public void The_level_bar_makes_equal_segments_sets_texts_and_fills_stages()
    {
        Load(1);
        // Functions is switched off so only the calls below change the bar.
        GameObject.Find("Functions").SetActive(false);
        var bar = LevelBar.instance;
        bar.CreateSlider(2, 4);
        var segment = (RectTransform)bar.bars.GetChild(2);
        Assert.Equal(146f, segment.sizeDelta.x);
        Assert.Equal(152f, segment.anchoredPosition.x);
        bar.LevelText(1);
        Assert.Equal("1", bar.m_CurrentLevelText.text);
        Assert.Equal("2", bar.m_NextLevelText.text);
        bar.StageValueChange(1, 0.25f);
        bar.StageValueChange(2, 0);
        var fill = bar.bars.GetChild(1).GetChild(0).GetComponent<Image>();
        Assert.Equal(0.25f, fill.fillAmount);
        // Completing stage 2 fills segment 1 gradually, partly after 20 frames and fully after 50,
        // while segment 2 stays empty.
        bar.StageComplate(2);
        Run("20");
        Assert.InRange(fill.fillAmount, 0.3f, 0.9f);
        Run("30");
        Assert.Equal(1f, fill.fillAmount);
        Assert.Equal(0f, bar.bars.GetChild(2).GetChild(0).GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void The_level_bar_ignores_a_stage_it_does_not_have()
    {
        Load(1);
        // Stage 1 has no segment on this bar; the call changes nothing and the next frame still
        // runs.
        LevelBar.instance.StageValueChange(1, 0.5f);
        Run("1");
        Assert.Equal(1, Count("Bar(Clone)"));
    }
}
