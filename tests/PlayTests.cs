/*
 * End-to-end play tests: start the menu, play "First Snow" through World.Play and end the run with
 * World.GameOver. The tests then check the game-over screen's labels, the saved best score, stars
 * and diamonds, the sound events recorded by StudioEventEmitter, the Replay, Home, Rate and Notes
 * buttons, and how one tile steps through its sounds. GameOver sets the current score and stars
 * before the play screen shows its result, so its score and stars arguments decide what each test
 * sees.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.PianoTiles.Scripts.Model;
using AssemblyCSharp;
using FMODUnity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
    /// <summary>
    /// Gives "on" for each child Animator that received the trigger and "off" for the rest, in
    /// child order.
    /// </summary>
    static string[] Pressed(Transform group, string trigger)
    {
        return group.GetComponentsInChildren<Animator>().Select(a => a.triggers.Contains(trigger) ? "on" : "off").ToArray();
    }

    [Fact] // job 11
    public void GameOverShowsOneScreenAndHidesThePlayField()
    {
        var play = World.Play(World.Start(), "First Snow");
        // A second game-over adds no second screen, and the play field's score text and lines are
        // hidden.
        World.GameOver(play, 10, 0);
        World.GameOver(play, 20, 0);
        Assert.Single(play.GetComponentsInChildren<GameOverController>());
        Assert.Equal("0", play.textScore.GetComponent<Text>().text);
        Assert.False(play.textScore.activeSelf || play.lines.activeSelf);
    }

    [Fact] // job 12
    public void GameOverAccountsTheScore()
    {
        var scene = World.Start();
        var play = World.Play(scene, "First Snow");
        var song = GameStats.getCurrentPlayingSong();
        // The stars come from the song's own rule for 310, so the screen and the saved row agree.
        var over = World.GameOver(play, 310, song.getNumberStarCollectedBaseCurrentScore(310));
        // 30 frames let the result screen settle before labels are read.
        Engine.RunUntil(() => false, 30);

        Assert.Equal("First Snow", World.Label(over, "Title"));
        Assert.Equal("310", World.Label(over, "CurrentScore"));
        Assert.Equal("Best Score: 0", World.Label(over, "BestScore"));
        Assert.Equal("310", World.Label(over, "ScoreStats"));
        // The first best score grants one diamond: 15 becomes 16.
        Assert.Equal("16", World.Label(over, "DiamondStats"));
        var saved = DatabaseHelper.getInstance().getSongAt(song.songId);
        Assert.Equal(310, saved.bestScore);
        // The stars are saved on the row and the song's temporary stars return to 0.
        Assert.Equal(3, saved.numberStarsReach);
        Assert.Equal(0, song.temporaryNumberStarsReach);
        Assert.True(over.Find("Stars").gameObject.activeSelf);
        Assert.Equal(new[] { "on", "on", "on" }, Pressed(over.Find("Stars"), "Pressed"));
        // Three stars play the three-crown event, and the screen is logged as the last analytics
        // screen.
        Assert.Equal(new[] { "event:/Sound/MainNotes/ThreeCrown" }, over.GetComponent<StudioEventEmitter>().played);
        Assert.Equal("GameOverScene -- Magic Tiles", scene.analytics.screens.Last());

        // A lower score keeps the best and the stars, and grants no diamond.
        over = World.GameOver(play, 100, 0);
        Assert.Equal("Best Score: 310", World.Label(over, "BestScore"));
        Assert.Equal(310, DatabaseHelper.getInstance().getSongAt(song.songId).bestScore);
        Assert.Equal(16, GameStats.getTotalDiamonds());
        Assert.Empty(over.GetComponent<StudioEventEmitter>().played);
    }

    [Fact] // job 12: custom speed mode
    public void CustomSpeedSubtractsItsScoreAndShowsCrowns()
    {
        var scene = World.Start();
        var song = scene.canvasController.songs[0];
        // Custom speed is set to 1.5 with a score of 100, and the play starts from the
        // custom-speed button.
        song.setSpeedAndScore(1.5f, 100);
        var play = World.Play(scene, "First Snow", true);
        Assert.True(song.isPlayCustomSpeedMode);

        var over = World.GameOver(play, 250, 6);
        Engine.RunUntil(() => false, 30);
        // The custom score is subtracted from the run: 250 - 100 = 150.
        Assert.Equal(150, GameStats.getTotalScore());
        Assert.Equal(16, GameStats.getTotalDiamonds());
        // In this mode the stars stay hidden and crowns show instead: 6 stars light three crowns,
        // 5 light two with the two-crown sound, and 3 light none with no sound.
        Assert.False(over.Find("Stars").gameObject.activeSelf);
        Assert.Equal(new[] { "on", "on", "on" }, Pressed(over.Find("Crowns"), "CrownPressed"));

        over = World.GameOver(play, 250, 5);
        Engine.RunUntil(() => false, 30);
        Assert.Equal(new[] { "on", "on", "off" }, Pressed(over.Find("Crowns"), "CrownPressed"));
        Assert.Equal("event:/Sound/MainNotes/TwoCrown", over.GetComponent<StudioEventEmitter>().played.Single());

        over = World.GameOver(play, 250, 3);
        Engine.RunUntil(() => false, 30);
        Assert.Equal(new[] { "off", "off", "off" }, Pressed(over.Find("Crowns"), "CrownPressed"));
        Assert.Empty(over.GetComponent<StudioEventEmitter>().played);
        // No later run adds diamonds, so the total stays at 16.
        Assert.Equal(16, GameStats.getTotalDiamonds());
    }

    [Fact] // job 13
    public void PlayAgainRewindsTilesAndScore()
    {
        var scene = World.Start();
        var play = World.Play(scene, "First Snow");
        var tile = play.GetComponentInChildren<Rectangle>();
        // A hit tile, a sound position of 2 and the game-over flag give Replay something to undo.
        tile.isHit = true;
        tile.currentPosPlayingSound = 2;
        RectangleParent.isGameOver = true;
        var over = World.GameOver(play, 90, 0);
        GameStats.setCurrentScore(90);

        World.Tap(over, "Replay");
        // Replay clears every tile, zeroes the current score and the flag, removes the game-over
        // screen and shows the play field again.
        Assert.All(play.GetComponentsInChildren<Rectangle>(), r => Assert.False(r.isHit || r.currentPosPlayingSound != 0));
        Assert.Equal(0, GameStats.getCurrentPlayingSong().getCurrentScore());
        Assert.False(RectangleParent.isGameOver);
        Assert.Null(play.transform.Find("GameOver"));
        Assert.True(play.textScore.activeSelf && play.lines.activeSelf);
        Assert.Equal("PlayScene -- Magic Tiles", scene.analytics.screens.Last());
    }

    [Fact] // job 14
    public void HomeFromGameOverReturnsToTheMenu()
    {
        var scene = World.Start();
        var over = World.GameOver(World.Play(scene, "First Snow"), 10, 0);
        // Home removes the play screen and shows the menu content.
        World.Tap(over, "Home");
        Assert.Null(World.PlayScreen(scene));
        Assert.True(scene.menuWrapper.menuContent.activeSelf);
    }

    [Fact] // job 15
    public void RateAsksTheAndroidSide()
    {
        var over = World.GameOver(World.Play(World.Start(), "First Snow"), 10, 0);
        World.Tap(over, "Rate");
        // Rate makes exactly one Android call.
        var call = AndroidJavaClass.calls.Single();
        Assert.Equal(("com.pianomusic.sing.Magic", "onRate"), (call.className, call.method));
    }

    /// <summary>
    /// Builds note json from the given steps with note numbers 1 to 5 mapped to names.
    /// </summary>
    static string Notes(params string[] steps)
    {
        var map = new Dictionary<int, string> { { 1, "C-1" }, { 2, "#c" }, { 3, "D-1" }, { 4, "#d" }, { 5, "E-1" } };
        return new NoteInfos().parseToNormalFormat(map, steps);
    }

    [Fact] // job 16
    public void NotesOnGameOverPlayTheSongStepByStep()
    {
        var scene = World.Start();
        // Each Notes tap plays one step: "1,2" gives C-1 and #c, "3" gives D-1 and "4-5" gives #d
        // and E-1. The fourth tap wraps back to the first step.
        scene.canvasController.songs[0].json = Notes("1,2", "3", "4-5");
        var over = World.GameOver(World.Play(scene, "First Snow"), 10, 0);
        var played = over.GetComponent<StudioEventEmitter>().played;
        for (int i = 0; i < 4; i++) World.Tap(over, "Notes");
        Assert.Equal(new[] { "C-1", "#c", "D-1", "#d", "E-1", "C-1", "#c" }.Select(n => "event:/Sound/MainNotes/" + n), played);
    }

    [Fact] // job 16: a new song starts from its first step; no notes play nothing
    public void NotesFollowTheCurrentSong()
    {
        World.Clean();
        var emitter = new GameObject("e").AddComponent<StudioEventEmitter>();
        // Switching songs restarts at the first step, so the second song plays D-1 rather than its
        // second step; a song with empty json plays nothing.
        GameStats.setCurrentPlayingSong(new SongInfo { json = Notes("1", "2") });
        SongController.getInstance().playNoteSAccordingClick(emitter);
        GameStats.setCurrentPlayingSong(new SongInfo { json = Notes("3", "4") });
        SongController.getInstance().playNoteSAccordingClick(emitter);
        GameStats.setCurrentPlayingSong(new SongInfo { json = "" });
        SongController.getInstance().playNoteSAccordingClick(emitter);
        Assert.Equal(new[] { "event:/Sound/MainNotes/C-1", "event:/Sound/MainNotes/D-1" }, emitter.played);
    }

    /// <summary>
    /// Wraps the sounds as one step.
    /// </summary>
    static SoundInfo Step(params SoundMinimal[] sounds)
    {
        return new SoundInfo(sounds, 0, "");
    }

    [Fact] // job 17
    public void TilePlaysOneStepPerHeightReached()
    {
        World.Clean();
        var go = new GameObject("tile");
        var tile = go.AddComponent<Rectangle>();
        var emitter = go.AddComponent<StudioEventEmitter>();
        var left = new List<SoundInfo> { Step(new SoundMinimal("c", 0), new SoundMinimal("e", 0.1f)), Step(new SoundMinimal("d", 0)) };
        var right = new List<SoundInfo> { Step(new SoundMinimal("C-1", 0)), Step() };
        // The tile keeps 1.5 as the height it compares against.
        tile.init(new RectangleSound(2, 1.5f, left, right));
        Assert.Equal(1.5f, tile.compareHeightInWorld);

        // Reaching height 1 plays a step and returns true; the same height again returns false.
        Assert.True(tile.play(emitter, 1));
        Assert.False(tile.play(emitter, 1));
        // After 2 frames the zero-delay notes of both hands have played; e, delayed 0.1, follows
        // after 3 more.
        Engine.RunUntil(() => false, 2);
        Assert.Equal(new[] { "c", "C-1" }, emitter.played.Select(p => p.Replace("event:/Sound/MainNotes/", "")));
        Engine.RunUntil(() => false, 3);
        Assert.Equal("event:/Sound/MainNotes/e", emitter.played.Last());

        // Height 5 plays the next step: d from the left hand and nothing from the empty right
        // step.
        Assert.True(tile.play(emitter, 5));
        Assert.False(tile.play(emitter, 5));
        Engine.Frame();
        Assert.Equal("event:/Sound/MainNotes/d", emitter.played.Last());

        // reset returns the position to 0, so height 1 plays again.
        tile.reset();
        Assert.Equal(0, tile.currentPosPlayingSound);
        Assert.True(tile.play(emitter, 1));

        // A tile set up with only a float has no sounds, so play returns false.
        var plain = go.AddComponent<Rectangle>();
        plain.init(2f);
        Assert.False(plain.play(emitter, 5));
        Assert.Equal(1, plain.heightRectangleInRow);
    }
}
