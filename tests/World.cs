using System.IO;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleaned data folder, an empty scene and the game's statics as a new
/// start has them; the tests share them, so they run one at a time.
/// </summary>
public static class World
{
    public static readonly string data = Path.Combine(Path.GetTempPath(), "tiles-tests-" + System.Environment.ProcessId);

    public static void Clean()
    {
        Directory.CreateDirectory(data);
        Application.persistentDataPath = data;
        PlayerPrefs.DeleteAll();
        foreach (var f in Directory.GetFiles(data)) File.Delete(f);
        Engine.Reset();
        AndroidJavaClass.calls.Clear();
        WWW.redirects.Clear();
        Application.isMobilePlatform = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        GameStats.setCurrentPlayingSong(null);
        GameStats.showHome();
    }

    // A new start: the menu scene loaded and its first frame run.
    public static MenuScene Start()
    {
        Clean();
        var scene = MenuScene.Load();
        Engine.Frame();
        return scene;
    }

    public static string Label(Transform parent, string path)
    {
        return parent.Find(path).GetComponent<UnityEngine.UI.Text>().text;
    }
}
