/*
 * Runs a scripted session. It seeds a data folder with one 200000-byte soundtrack and serves it
 * through a local MediaServer that WWW is redirected to. It then loads MenuScene and alternates
 * invoking button listeners with running frames and printing what the texts and panels show. Order
 * matters: components get Awake and Start only inside Engine.Frame, so nothing is read before the
 * first frame. The play screen appears only after enough frames have run.
 */
using System;
using System.IO;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the menu scene, runs the frames and makes a short sequence of
/// taps, printing after each what the screen shows. Usage: Example [data folder].
/// </summary>
public static class Program
{
    static MenuScene scene;

    public static int Main(string[] args)
    {
        // Without an argument the data folder is "data" beside the binary; GetFullPath makes a
        // relative argument absolute from the working directory.
        Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data"));
        Directory.CreateDirectory(Application.persistentDataPath);
        var media = Path.Combine(Application.persistentDataPath, "media");
        Directory.CreateDirectory(Path.Combine(media, "songs"));
        File.WriteAllBytes(Path.Combine(media, "songs", "70_Love.mp3"), new byte[200000]);
        using (var server = new MediaServer(media))
        {
            WWW.redirects["media.example"] = server.BaseUrl;
            // Printed before Load, so it shows the stored state before any component has run.
            Console.WriteLine("first start: " + GameStats.isFirstTimeInit());
            scene = MenuScene.Load();
            Engine.Frame();
            Show("menu loaded");
            scene.tabMusic.onClick.Invoke();
            Show("Music tab");
            scene.tabHome.onClick.Invoke();
            Show("Home tab");

            var cc = scene.canvasController;
            // FindIndex gives -1 when no song is named Love, and DrawRow then throws on songs[-1].
            int index = cc.songs.FindIndex(s => s.songName == "Love");
            var row = scene.DrawRow(index);
            row.Find("ItemListPrefab/ButtonWrapper/PlayButton").GetComponent<Button>().onClick.Invoke();
            var circle = scene.menuWrapper.circleLoading;
            Console.WriteLine("tap Play on row " + (index + 1) + ": " + (circle.gameObject.activeSelf ? Label(circle, "Center/Text")
                + " " + Label(circle, "Center/Progress") : "soundtrack stored, no download"));
            // Allows up to 10000000 frames, about 333333 simulated seconds at 1/30 s each; frames
            // never sleep.
            Engine.RunUntil(() => scene.menuWrapper.transform.Find("PlayScreen") != null, 10000000);
            var song = DatabaseHelper.getInstance().getSongAt(cc.songs[index].songId);
            Console.WriteLine("downloaded: " + song.pathSoundTrack + " (" + new FileInfo(song.pathSoundTrack).Length + " bytes); play screen attached, menu shown: " + scene.menuWrapper.menuContent.activeSelf);

            var current = GameStats.getCurrentPlayingSong();
            int score = 400;
            GameStats.setCurrentScore(score);
            // Score and stars are set before starGameOverState so the game-over screen has them to
            // show.
            GameStats.updateNumberStarReach(current.getNumberStarCollectedBaseCurrentScore(score));
            var play = scene.menuWrapper.transform.Find("PlayScreen").GetComponent<TestScript>();
            play.starGameOverState();
            var gameOver = play.transform.Find("GameOver");
            // A condition that never holds runs exactly 30 frames, one simulated second.
            Engine.RunUntil(() => false, 30);
            Console.WriteLine("game over: " + Label(gameOver, "Title") + " | score " + Label(gameOver, "CurrentScore") + " | " + Label(gameOver, "BestScore")
                + " | total " + Label(gameOver, "ScoreStats") + " notes, " + Label(gameOver, "DiamondStats") + " diamonds | stars lit "
                + gameOver.GetComponentsInChildren<Animator>().Count(a => a.triggers.Contains("Pressed")));

            gameOver.Find("Home").GetComponent<Button>().onClick.Invoke();
            var item = row.Find("ItemListPrefab");
            Console.WriteLine("back home: row " + Label(item, "Number") + " " + Label(item, "TitlePanel/TitleText") + " best " + Label(item, "Score")
                + " stars " + string.Join(",", item.Find("Stars").GetComponentsInChildren<RawImage>().Select(r => r.texture.name)));
            Show("menu");
        }
        return 0;
    }

    static string Label(Transform parent, string path)
    {
        return parent.Find(path).GetComponent<Text>().text;
    }

    static void Show(string step)
    {
        var cc = scene.canvasController;
        // Setting is reported whenever neither home nor music is active, whatever panelSetting
        // shows.
        string panel = cc.panelHome.activeSelf ? "Home" : cc.panelMusic.activeSelf ? "Music" : "Setting";
        Console.WriteLine(step + ": " + cc.diamonds.text + " diamonds, " + cc.score.text + " notes | " + panel + " panel, "
            + cc.songs.Count + " songs listed | first start pending: " + GameStats.isFirstTimeInit());
    }
}
