using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene through the game's own builders and drives it as a player would.</summary>
static class Game
{
    public static void Load(int buildIndex)
    {
        Play.Register();
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene(buildIndex);
        PlayerLoop.RunFrame();
    }

    public static void Run(string command) => Assert.True(Play.Command(command));

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static int Count(string name) => PlayerLoop.objects.Count(o => o.name == name);

    /// <summary>Switches off every object of that name, to keep it out of a test of something else.</summary>
    public static void Off(string name)
    {
        while (GameObject.Find(name) is GameObject found) found.SetActive(false);
    }

    /// <summary>Holds the left button for one frame on a world point.</summary>
    public static void ClickAt(Vector3 world)
    {
        var screen = Camera.main.WorldToScreenPoint(world);
        Run($"1 click {screen.x} {screen.y}");
    }
}
