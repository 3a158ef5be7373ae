/*
 * Unit tests for separate game parts: dialogs, analytics, the Android image picker,
 * scroll-to-index buttons, the song database and its commit shipping, saved player state, song
 * scoring rules, multiplayer models, note-text conversion and the older song catalogue. Each test
 * resets the shared statics and data folder first, through World.Start when it needs the loaded
 * menu scene or World.Clean when it builds its own objects. Time advances only through
 * Engine.Frame and Engine.RunUntil, so animations and delayed hides are checked by counting
 * frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.PianoTiles.Scripts.Model;
using AssemblyCSharp;
using iBoxDB.LocalServer;
using Kakera;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartsTests
{
    [Fact] // job 18
    public void DialogsSlideInAndOut()
    {
        // World.Start loads the menu scene; the changelog dialog is reached through its canvas
        // controller rather than built by hand.
        var dialog = World.Start().canvasController.dialogChangelog.GetComponent<DialogController>();
        dialog.showDialog();
        var anim = dialog.GetComponentInChildren<Animator>();
        Assert.True(dialog.gameObject.activeSelf);
        dialog.HideDialog();
        // The animator records every trigger in order, so showing and then hiding leaves exactly
        // SlideIn followed by SlideOut.
        Assert.Equal(new[] { "SlideIn", "SlideOut" }, anim.triggers);
        // A condition that never holds makes RunUntil spend its whole frame budget. The dialog is
        // still active 5 frames after hiding and inactive after 2 more, so deactivation waits for
        // the slide-out.
        Engine.RunUntil(() => false, 5);
        Assert.True(dialog.gameObject.activeSelf);
        Engine.RunUntil(() => false, 2);
        Assert.False(dialog.gameObject.activeSelf);

        // The error dialog needs no scene: its message field is wired to a Text child before it is
        // used.
        var error = new GameObject("error").AddComponent<DialogErrorController>();
        error.msgError = MenuScene.Add<Text>(error.transform, "Message");
        error.setMsgError("No connection");
        Assert.Equal("No connection", error.msgError.text);
        error.hideDialog();
        Assert.False(error.gameObject.activeSelf);
    }

    [Fact] // job 19
    public void AnalyticsStartsTheSessionAndLogsTheMenu()
    {
        var analytics = World.Start().analytics;
        // A single World.Start opens exactly one session and logs only the menu screen.
        Assert.Equal(1, analytics.sessions);
        Assert.Equal(new[] { "MenuScene -- Magic Tiles" }, analytics.screens);
    }

    [Fact] // job 20
    public void ImagePickerLoadsThePickedFile()
    {
        World.Clean();
        // On the Android platform the picker goes through AndroidJavaClass, whose recorded calls
        // World.Clean emptied.
        Application.platform = RuntimePlatform.Android;
        var picker = new GameObject("Unimgpicker").AddComponent<Unimgpicker>();
        var controller = new GameObject("Avatar").AddComponent<PickerController>();
        // The picker field is private, so reflection sets it.
        typeof(PickerController).GetField("imagePicker", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(controller, picker);
        controller.rawImg = controller.gameObject.AddComponent<RawImage>();
        Engine.Frame();

        controller.OnPressShowPicker();
        // Single fails if the press made no Android call or more than one.
        var call = AndroidJavaClass.calls.Single();
        Assert.Equal(("com.kakeragames.unimgpicker.Picker", "show"), (call.className, call.method));
        // The second argument equals the picker GameObject's name, which is the object the result
        // messages are sent to below.
        Assert.Equal(new object[] { "Select Image", "unimgpicker", 768 }, call.args);

        var path = Path.Combine(World.data, "picked");
        File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
        // The result comes back by SendMessage to the object found by name, so the picker must
        // stay named exactly "Unimgpicker".
        GameObject.Find("Unimgpicker").SendMessage("OnComplete", path);
        Engine.Frame();
        Assert.NotNull(controller.rawImg.texture);
        Assert.Equal(new byte[] { 1, 2, 3 }, controller.byteArray);
        // The stored path is the picked path with ".png" appended.
        Assert.Equal(path + ".png", controller.ImgPath);

        string failure = null;
        // A failure message reaches subscribers of the Failed event unchanged.
        picker.Failed += message => failure = message;
        GameObject.Find("Unimgpicker").SendMessage("OnFailure", "denied");
        Assert.Equal("denied", failure);
    }

    /// <summary>
    /// Adds a list adapter under parent with count string items, "item0" to "item" + (count - 1).
    /// </summary>
    static ScrollRectItemsAdapterExample List(Transform parent, string name, int count)
    {
        var list = MenuScene.Add<ScrollRectItemsAdapterExample>(parent, name);
        list.Data = Enumerable.Range(0, count).Select(i => "item" + i).ToList();
        return list;
    }

    [Fact] // job 21
    public void ScrollButtonsScrollAndExpand()
    {
        World.Clean();
        var ui = new GameObject("Scroll").AddComponent<ScrollToPanelUI>();
        ui.vert = List(ui.transform, "Vertical", 30);
        ui.hor = List(ui.transform, "Horizontal", 5);
        ui.scroll = MenuScene.Add<Button>(ui.transform, "Scroll");
        ui.scrollExpand = MenuScene.Add<Button>(ui.transform, "ScrollExpand");
        // Scroll targets index 8; ScrollExpand targets index 20, which only the 30-item vertical
        // list has.
        ui.location = 8;
        ui.locationScrollAndExpand = 20;
        Engine.Frame();

        ui.scroll.onClick.Invoke();
        // The scroll animates, so 40 frames pass before the positions are read.
        Engine.RunUntil(() => false, 40);
        Assert.Equal(8f, ui.vert.position);
        Assert.Equal(0f, ui.hor.position); // too short for the index: skipped

        ui.scrollExpand.onClick.Invoke();
        Engine.RunUntil(() => false, 15);
        // After 15 frames item 20 is not visible yet; after 30 more it is visible and expanded.
        var holder = (ScrollRectItemsAdapterExample.MyItemsViewHolder)ui.vert.GetItemViewsHolderIfVisible(20);
        Assert.Null(holder);
        Engine.RunUntil(() => false, 30);
        holder = (ScrollRectItemsAdapterExample.MyItemsViewHolder)ui.vert.GetItemViewsHolderIfVisible(20);
        Assert.True(holder.expandOnCollapseComponent.expanded);
    }

    /// <summary>
    /// Id 0 leaves the database to number the rows.
    /// </summary>
    static SongInfo Song(string name, bool unlocked)
    {
        return new SongInfo(0, name, SongInfo.TYPE_SCORE, 0, "", 0, unlocked);
    }

    [Fact] // job 22
    public void DatabaseStoresAndQueriesSongs()
    {
        World.Clean();
        var db = DatabaseHelper.getInstance();
        db.insertListSongs(new List<SongInfo> { Song("a", true), Song("b", false), Song("c", true) });
        // Rows are numbered 1, 2 and 3 in insertion order.
        Assert.Equal(new long[] { 1, 2, 3 }, db.getAllSongs().Select(s => s.songId));
        Assert.Equal(new[] { "a", "c" }, db.getUnlockSongs().Select(s => s.songName));
        // An id with no row returns null.
        Assert.Null(db.getSongAt(99));

        var b = db.getSongAt(2);
        b.bestScore = 120;
        b.pathSoundTrack = "/x.mp3";
        // updateSongInfo stores score and path, and updateNumberStars stores the stars; the reload
        // shows all three kept.
        db.updateSongInfo(b);
        b.numberStarsReach = 2;
        db.updateNumberStars(b);
        var saved = db.getSongAt(2);
        Assert.Equal((120, "/x.mp3", 2), (saved.bestScore, saved.pathSoundTrack, saved.numberStarsReach));
        // Both updates change row 2 in place and add no rows.
        Assert.Equal(3, db.getAllSongs().Count);
    }

    /// <summary>
    /// Opens an iBoxDB database with the given number and a SongInfo table keyed by songId; a
    /// non-null store is set as the box recycler.
    /// </summary>
    static AutoBox Open(long number, Storehouse store)
    {
        var db = new DB(number);
        db.SetBoxRecycler(store);
        db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");
        return db.Open();
    }

    [Fact] // job 22: deleting every song and the replication of commits
    public void DeleteAllAndStorehouseShipping()
    {
        World.Clean();
        DatabaseHelper.getInstance();
        var store = new Storehouse();
        var master = Open(1, store);
        // Each id is inserted and committed in its own box, so the recycler is handed four
        // separate commits.
        foreach (long id in new long[] { 999, 1000, 6499, 6500 })
            using (var box = master.Cube())
            {
                box["SongInfo"].Insert(new SongInfo(id, "s" + id, 0), 0);
                box.Commit().Assert("");
            }
        // The master is disposed before the helper deletes all song data.
        master.GetDatabase().Dispose();
        DatabaseHelper.getInstance().deleteAllSongData();
        Assert.Empty(DatabaseHelper.getInstance().getAllSongs());

        var slave = Open(2, null);
        // ShipTo returns 4 after replaying the four commits into the slave, which then holds song
        // 6499.
        Assert.Equal(4, store.ShipTo(slave.GetDatabase()));
        Assert.Equal("s6499", slave.SelectKey<SongInfo>("SongInfo", 6499L).songName);
        // After Remove(4) a second shipment sends nothing.
        store.Remove(4);
        Assert.Equal(0, store.ShipTo(slave.GetDatabase()));
    }

    [Fact] // job 23
    public void SavedState()
    {
        World.Clean();
        // A cleaned start holds 15 diamonds.
        Assert.Equal(15, GameStats.getTotalDiamonds());
        // The value is added rather than assigned: 15 + (-5) = 10.
        GameStats.setTotalDiamonds(-5);
        Assert.Equal(10, GameStats.getTotalDiamonds());
        GameStats.resetFirstTimeInit();
        Assert.True(GameStats.isFirstTimeInit());
        GameStats.setCurrentVersionCode(12);
        Assert.Equal(12, GameStats.getCurrentVersionCode());
        Assert.True(GameStats.isSoundOn());
        GameStats.toggleSound(false);
        Assert.False(GameStats.isSoundOn());
        GameStats.setLastestPlayingSongId(42);
        Assert.Equal(42, GameStats.getLastestPlayingSongId());

        Assert.Null(GameStats.getUserInfo());
        GameStats.saveUser(new UserInfo("u12345", "Ann", "s3cret", 1, 2, "http://a"));
        GameStats.updateUserName("Bea");
        GameStats.updateAvatarUrl("http://b");
        var user = GameStats.getUserInfo();
        // The password reads back as null.
        Assert.Equal(("u12345", "Bea", null, 1, 2, "http://b"), (user.userId, user.username, user.password, user.lose, user.win, user.avatarUrl));
        // The saved prefs file never contains the password text.
        Assert.DoesNotContain("s3cret", File.ReadAllText(Path.Combine(World.data, "PlayerPrefs.json")));

        GameStats.updateNumberStarReach(2); // no current song: nothing to set
        var song = new SongInfo();
        GameStats.setCurrentPlayingSong(song);
        GameStats.setCurrentScore(77);
        GameStats.updateNumberStarReach(2);
        // Score and stars go to the current song: 77 as its current score and 2 as its temporary
        // stars.
        Assert.Equal((77, 2), (song.getCurrentScore(), song.temporaryNumberStarsReach));
    }

    [Fact] // job 24
    public void SongRules()
    {
        // Best 19 against desire 50 earns 0 stars, yet 19 given as a current score earns 1.
        var song = new SongInfo { bestScore = 19, desireScore = 50 };
        Assert.Equal(0, song.getNumberStarCollected());
        Assert.Equal(1, song.getNumberStarCollectedBaseCurrentScore(19));
        song.desireScore = 350;
        song.bestScore = 230;
        // Desire 350: best 230 earns 2 stars, current 219.9 earns 1, and best 5000 earns 3.
        Assert.Equal(2, song.getNumberStarCollected());
        Assert.Equal(1, song.getNumberStarCollectedBaseCurrentScore(219.9f));
        song.bestScore = 5000;
        Assert.Equal(3, song.getNumberStarCollected());

        song.setCurrentScore(4000);
        // 4000 is below the best of 5000, so false is returned and the best stays; 6000 replaces
        // it and returns true.
        Assert.False(song.resetBestScoreBaseCurrentScore());
        song.setCurrentScore(6000);
        Assert.True(song.resetBestScoreBaseCurrentScore());
        Assert.Equal(6000, song.bestScore);

        // A new song is locked until isUnlock is set.
        Assert.Equal(SongInfo.STATE_LOCK, song.getLockState());
        song.isUnlock = true;
        Assert.Equal(SongInfo.STATE_UNLOCK, song.getLockState());

        song.numberStarsReach = 2;
        song.temporaryNumberStarsReach = 1;
        // Temporary 1 is below the stored 2, so there are no more stars and swapStars keeps 2;
        // with temporary 3 it takes 3.
        Assert.False(song.isHaveMoreStars());
        song.swapStars();
        Assert.Equal(2, song.numberStarsReach);
        song.temporaryNumberStarsReach = 3;
        song.swapStars();
        Assert.Equal(3, song.numberStarsReach);
    }

    [Fact] // job 25
    public void MultiplayerModels()
    {
        // The default bot id makes isBot true. With a desired bot score of 120, a score of 120 is
        // not bigger but 121 is.
        var user = new UserBattle(UserBattle.defaultBotId, "bot", 120, false, UserBattle.STATE_NOT_READY) { desireBotScore = 120 };
        Assert.True(user.isBot());
        Assert.False(user.isBiggerThanDesireScore());
        user.score = 121;
        Assert.True(user.isBiggerThanDesireScore());
        // toggleOnline(false) still leaves the user online; only toggleOffline clears it.
        user.toggleOnline(false);
        Assert.True(user.isUserOnline());
        user.toggleOffline();
        Assert.False(user.isUserOnline());
        user.toggleReady();
        Assert.True(user.isUserReady());
        user.toggleStart();
        Assert.True(user.isUserStart());
        user.toggleGameover();
        Assert.True(user.isGameOver());
        // toggleNotReady clears ready, started and game-over together.
        user.toggleNotReady();
        Assert.False(user.isUserReady() || user.isUserStart() || user.isGameOver());
        // A null id is not a bot.
        Assert.False(new UserBattle(null, "x", 0, true, 3, "url").isBot());

        // From "abc12345" the guest name takes "12345", and the password is always "123456".
        var guest = UserInfo.generateRandomUser("abc12345");
        Assert.Equal(("abc12345", "Guest_12345", "123456"), (guest.userId, guest.username, guest.password));
        var room = new RoomInfo { roomKey = "k", User1 = user };
        MultiplayerConstant.roomKey = room.roomKey;
        Assert.Equal("k", MultiplayerConstant.roomKey);
    }

    [Fact] // job 26
    public void NoteConversionLogsTheNoteJson()
    {
        // Console output is captured and restored in finally, so later tests do not write into
        // this writer.
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { new NoteInfos().parseJson(); }
        finally { Console.SetOut(console); }
        // The logged line starts with "left ", which is stripped before the JSON is parsed.
        var json = output.ToString().Trim().Substring("left ".Length);
        var notes = JsonUtility.FromJson<NoteInfos>(json);
        Assert.Equal(116, notes.baseBpm);
        Assert.StartsWith("(A-1.d1.#f1)[L],d[L],#f[L],a[L],#f[L],a[L];d1[L]", notes.musics[0].scores[0]);
        Assert.StartsWith("U,U,U,U,U,U;U", notes.musics[0].scores[1]);
        foreach (var name in new[] { "(#C-1.#g2.#d3)[L]", ",#c[L]", "(#A-1.d2.f2)[L]", ",#a[L]" })
            Assert.Contains(name, notes.musics[0].scores[0]);
    }

    [Fact] // job 26: groups of six, chords, split notes
    public void NoteConversionRules()
    {
        // Each note number maps to a note name; 99 has no entry.
        var map = new Dictionary<int, string> { { 1, "C-1" }, { 3, "D-1" }, { 10, "A-1" }, { 20, "g" } };
        // Traced: "1" gives C-1[L]. "3,20-10" joins the chord with '.' and turns '-' into '~',
        // giving (D-1.g~A-1). The unknown 99 leaves (C-1.). The sixth step closes the group with
        // ';'.
        var json = new NoteInfos().parseToNormalFormat(map, new[] { "1", "3,20-10", "1,99", "1", "3", "1" });
        var scores = JsonUtility.FromJson<NoteInfos>(json).musics[0].scores;
        Assert.Equal("C-1[L],(D-1.g~A-1)[L],(C-1.)[L],C-1[L],D-1[L],C-1[L];", scores[0]);
        // The right hand gets one U per step.
        Assert.Equal("U,U,U,U,U,U;", scores[1]);
        // Two steps form no full group of six, so no ';' is written.
        json = new NoteInfos().parseToNormalFormat(map, new[] { "1", "10" });
        Assert.Equal("U,U", JsonUtility.FromJson<NoteInfos>(json).musics[0].scores[1]);
    }

    [Fact] // job 27
    public void OlderCatalogueTakesSongDataEntries()
    {
        // The first catalogue entry is Jingle Bell with id 1 and desire score 207, and no entry
        // carries note json.
        var songs = CanvasController.getListSong();
        Assert.Equal(("Jingle Bell", 1L, 207), (songs[0].songName, songs[0].songId, songs[0].desireScore));
        Assert.All(songs, s => Assert.Equal(string.Empty, s.json));
    }
}
