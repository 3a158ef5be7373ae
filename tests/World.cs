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
        Application.platform = RuntimePlatform.LinuxPlayer;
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

    public static T Get<T>(Transform parent, string path)
    {
        return parent.Find(path).GetComponent<T>();
    }

    public static void Tap(Transform parent, string path)
    {
        Get<UnityEngine.UI.Button>(parent, path).onClick.Invoke();
    }

    // Serves a soundtrack at the catalogue's media host's path, from this machine.
    public static MediaServer Serve(string path)
    {
        var folder = Path.Combine(data, "media");
        Directory.CreateDirectory(Path.Combine(folder, "songs"));
        if (path != null) File.WriteAllBytes(Path.Combine(folder, path), new byte[50000]);
        var server = new MediaServer(folder);
        WWW.redirects["media.example"] = server.BaseUrl;
        return server;
    }

    // Taps the row's play button for the listed song; returns the row.
    public static RectTransform PlayRow(MenuScene scene, string song, bool customSpeed = false)
    {
        var row = scene.DrawRow(scene.canvasController.songs.FindIndex(s => s.songName == song));
        Tap(row, "ItemListPrefab/ButtonWrapper/" + (customSpeed ? "PlayButtonCustomSpeed" : "PlayButton"));
        return row;
    }

    public static Transform PlayScreen(MenuScene scene)
    {
        return scene.menuWrapper.transform.Find("PlayScreen");
    }

    // Plays a song that needs no download up to the play screen.
    public static TestScript Play(MenuScene scene, string song, bool customSpeed = false)
    {
        PlayRow(scene, song, customSpeed);
        Assert.True(Engine.RunUntil(() => PlayScreen(scene) != null, 100));
        return PlayScreen(scene).GetComponent<TestScript>();
    }

    // Ends the run the way the play screen reports it, and shows the game-over screen.
    public static Transform GameOver(TestScript play, int score, int stars)
    {
        GameStats.setCurrentScore(score);
        GameStats.updateNumberStarReach(stars);
        play.starGameOverState();
        Engine.Frame();
        return play.transform.Find("GameOver");
    }
}
