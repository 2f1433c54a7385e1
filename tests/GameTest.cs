using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a new install of the game: a fresh engine and no saved PlayerPrefs.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset("Splash", "Intro", "AnaMenu", "Chapters", "0", "1", "2");
        PlayerPrefs.DeleteAll();
    }

    protected static T New<T>(string tag = "Untagged") where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

    /// <summary>An object that only Instantiate copies, as a prefab asset: it is not in the scene.</summary>
    protected static GameObject Prefab(string tag)
    {
        var prefab = new GameObject { tag = tag };
        Object.Destroy(prefab);
        return prefab;
    }

    protected static int Count(string tag) => Engine.liveObjects.Count(g => g.tag == tag);
    protected static bool Live(Component component) => Engine.liveObjects.Contains(component.gameObject);
    protected static bool Shown(Component component) => component.gameObject.activeSelf;
    protected static string ActiveScene() => SceneManager.GetActiveScene().name;

    protected static void Run(float seconds, float step = 0.02f)
    {
        for (int i = 0; i < System.Math.Round(seconds / step); i++) Engine.Frame(step);
    }
}
