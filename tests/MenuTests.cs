using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AssemblyCSharp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Reads the newest entry in the stub Animator's trigger list. Rebind empties that list, and
    /// Last throws InvalidOperationException on an empty list, so the toggle must have received at
    /// least one trigger since its last Rebind.
    /// </summary>
    static string Last(Image toggle)
    {
        return toggle.GetComponent<Animator>().triggers.Last();
    }

    [Fact] // job 1
    public void FirstStartBuildsTheCatalogueOnce()
    {
        var scene = World.Start();
        int count = CanvasController.getListSong1().Count;
        Assert.Equal(count, scene.canvasController.songs.Count);
        Assert.Equal("First Snow", scene.canvasController.songs[0].songName);
        Assert.False(GameStats.isFirstTimeInit());

        // Reloading after the first start must not insert the catalogue again. The stored count
        // has to stay equal to the base list size, not double it.
        Engine.Reset();
        MenuScene.Load();
        Engine.Frame();
        Assert.Equal(count, DatabaseHelper.getInstance().getAllSongs().Count);
    }

    /// <summary>
    /// Stores the old version code and marks the platform as mobile. It then presets what
    /// BuildConfig.VERSION_CODE answers: the stub keys it as class name plus "." plus field and
    /// unboxes it on read, so the value must stay an int. The menu is reloaded with one frame so
    /// that the version check runs against those two codes.
    /// </summary>
    static MenuScene Update(int stored, int installed)
    {
        World.Start();
        GameStats.setCurrentVersionCode(stored);
        Application.isMobilePlatform = true;
        new AndroidJavaClass(GameStats.packageName + ".BuildConfig").SetStatic("VERSION_CODE", installed);
        Engine.Reset();
        var scene = MenuScene.Load();
        Engine.Frame();
        return scene;
    }

    [Fact] // job 2
    public void AppUpdateAddsTheStoredVersionsSongs()
    {
        int before = CanvasController.getListSong1().Count;
        // Going from 15 to 16 appends 8 songs to the base list, ending with "Love Myself". The
        // changelog opens, and 16 becomes the stored code.
        var scene = Update(15, 16);
        var songs = DatabaseHelper.getInstance().getAllSongs();
        Assert.Equal(before + 8, songs.Count);
        Assert.Equal("Love Myself", songs.Last().songName);
        Assert.True(scene.canvasController.dialogChangelog.activeSelf);
        Assert.Equal(16, GameStats.getCurrentVersionCode());
    }

    [Fact] // job 2: the version branches
    public void VersionBranches()
    {
        int before = CanvasController.getListSong1().Count;
        // A stored code of 0 adds no songs and shows no changelog, yet the installed code is still
        // stored. Each Update begins with World.Start, and every count below is measured against
        // the same base size, so additions from an earlier call must not carry over.
        var scene = Update(0, 20);
        Assert.Equal(before, scene.canvasController.songs.Count);
        Assert.False(scene.canvasController.dialogChangelog.activeSelf);
        Assert.Equal(20, GameStats.getCurrentVersionCode());

        scene = Update(10, 11);
        // 10 to 11 adds 4 songs. 13 to 14 adds none but still opens the changelog.
        Assert.Equal(before + 4, scene.canvasController.songs.Count);

        scene = Update(13, 14);
        Assert.Equal(before, scene.canvasController.songs.Count);
        Assert.True(scene.canvasController.dialogChangelog.activeSelf);

        scene = Update(11, 25); // every branch from 11-12 to 23-24
        // The steps are cumulative: jumping from 11 to 25 appends 31 songs in total, and the last
        // one appended is "Peaceful".
        Assert.Equal(before + 31, scene.canvasController.songs.Count);
        Assert.Equal("Peaceful", scene.canvasController.songs.Last().songName);

        // Codes above the last known step, and equal stored and installed codes, open no
        // changelog, and the installed code ends up stored either way.
        scene = Update(31, 40);
        Assert.False(scene.canvasController.dialogChangelog.activeSelf);
        Assert.Equal(40, GameStats.getCurrentVersionCode());

        scene = Update(20, 20);
        Assert.False(scene.canvasController.dialogChangelog.activeSelf);
        Assert.Equal(20, GameStats.getCurrentVersionCode());
    }

    [Fact] // job 3
    public void TabsSwitchTheListAndThePressedToggle()
    {
        var scene = World.Start();
        var cc = scene.canvasController;
        scene.tabMusic.onClick.Invoke();
        // The music tab narrows the list to the unlocked songs. It shows only the music panel and
        // hides the sticky song, and the three toggles read Normal, Pressed and Normal in that
        // order.
        Assert.Equal(DatabaseHelper.getInstance().getUnlockSongs().Count, cc.songs.Count);
        Assert.All(cc.songs, s => Assert.True(s.isUnlock));
        Assert.True(cc.panelMusic.activeSelf && !cc.panelHome.activeSelf && !cc.stickySong.activeSelf);
        Assert.Equal(new[] { "Normal", "Pressed", "Normal" }, new[] { Last(cc.toggleHome), Last(cc.toggleMusic), Last(cc.toggleSetting) });
        Assert.True(GameStats.isShowMusic());

        scene.tabSetting.onClick.Invoke();
        // The settings tab also hides the scrollbar; going back to home brings it and the sticky
        // song back.
        Assert.False(cc.scrollbar.gameObject.activeSelf);
        Assert.True(cc.panelSetting.activeSelf && GameStats.isShowSettings());
        Assert.Equal("Pressed", Last(cc.toggleSetting));

        scene.tabHome.onClick.Invoke();
        Assert.Equal(CanvasController.getListSong1().Count, cc.songs.Count);
        Assert.True(cc.scrollbar.gameObject.activeSelf && cc.stickySong.activeSelf && GameStats.isShowHome());

        // A repeated tap changes nothing.
        int triggers = cc.toggleHome.GetComponent<Animator>().triggers.Count;
        // Null works as a sentinel. If the repeated home tap reloaded the list, songs would be
        // non-null again, and an unchanged trigger count shows that no toggle was animated either.
        cc.songs = null;
        scene.tabHome.onClick.Invoke();
        Assert.Null(cc.songs);
        Assert.Equal(triggers, cc.toggleHome.GetComponent<Animator>().triggers.Count);
    }

    [Fact] // job 4
    public void PurchasesArriveAsMessagesFromTheBillingSide()
    {
        var scene = World.Start();
        var cc = scene.canvasController;
        Assert.True(cc.removeAds.gameObject.activeSelf);
        // Purchase results reach the menu object by method name through SendMessage. Starting from
        // 15 diamonds, receive20Diamonds shows 35, and the two score grants add up to 3000.
        var billing = GameObject.Find("MenuContent");
        billing.SendMessage("receive20Diamonds");
        Assert.Equal("35", cc.diamonds.text);
        billing.SendMessage("receive1000Score");
        billing.SendMessage("receive2000Score");
        Assert.Equal("3000", cc.score.text);
        Assert.False(GameStats.isRemoveAds());
        billing.SendMessage("receiveIAPRemoveAds");
        Assert.False(cc.removeAds.gameObject.activeSelf);

        // Both the removed ads and the 35 diamonds must survive Engine.Reset and a fresh menu
        // load.
        Engine.Reset();
        scene = MenuScene.Load();
        Engine.Frame();
        Assert.False(scene.canvasController.removeAds.gameObject.activeSelf);
        Assert.Equal(35, GameStats.getTotalDiamonds());
    }

    [Fact] // job 5
    public void PlaySceneLoadShowsItsProgress()
    {
        var cc = World.Start().canvasController;
        // LoadSceneAsync queues its AsyncOperation in Engine.loads, which the frames advance.
        // Distinct collapses frames that repeat a value, so ten frames leave the initial null
        // followed by one entry per progress step.
        cc.startPlayScene();
        var text = cc.progressBar.Find("Center/Progress").GetComponent<Text>();
        var shown = Enumerable.Range(0, 10).Select(i => { Engine.Frame(); return text.text; }).Distinct().ToList();
        Assert.True(cc.progressBar.gameObject.activeSelf);
        // The percentages line up with the stub's progress steps 0, 0.3, 0.6 and 0.9, each taken
        // as a share of 0.9. The third step reads 66, not 67, and the fourth reads 100 with the
        // circle full.
        Assert.Equal(new[] { null, "0%", "33%", "66%", "100%" }, shown);
        Assert.Equal(1f, cc.progressBar.Find("Circle").GetComponent<Image>().fillAmount);

        cc.slideOutNotes();
        cc.slideOutDiamond();
        Assert.Equal("SlideOut", cc.notesAnim.triggers.Last());
        Assert.Equal("SlideOut", cc.diamondsAnim.triggers.Last());
    }

    [Fact] // job 6
    public void PlayFromARowDownloadsItsSoundtrack()
    {
        var scene = World.Start();
        // The served file is 50000 bytes long. While it downloads, the circle reads
        // "Downloading...", the song name is shown and the loading overlay is up, all before the
        // play screen is attached.
        using (World.Serve("songs/70_Love.mp3"))
        {
            World.PlayRow(scene, "Love");
            var circle = scene.menuWrapper.circleLoading;
            Assert.True(circle.gameObject.activeSelf);
            Assert.Equal("Downloading...", World.Label(circle, "Center/Text"));
            Assert.Equal("Love", scene.menuWrapper.songText.text);
            Assert.True(scene.menuWrapper.loading.gameObject.activeSelf);
            Assert.True(Engine.RunUntil(() => World.PlayScreen(scene) != null, 5000000));
        }
        var song = GameStats.getCurrentPlayingSong();
        // The soundtrack is saved in the data folder as songId.mp3. Slashes are normalised so the
        // path compares on any OS, and the stored song row is updated with the same path.
        Assert.Equal(Path.Combine(World.data, song.songId + ".mp3"), song.pathSoundTrack.Replace('/', Path.DirectorySeparatorChar));
        Assert.Equal(50000, File.ReadAllBytes(song.pathSoundTrack).Length);
        Assert.Equal(song.pathSoundTrack, DatabaseHelper.getInstance().getSongAt(song.songId).pathSoundTrack);
        Assert.False(scene.menuWrapper.circleLoading.gameObject.activeSelf || scene.menuWrapper.loading.gameObject.activeSelf);
        Assert.False(scene.menuWrapper.menuContent.activeSelf);
        Assert.Equal(song.songId, GameStats.getLastestPlayingSongId());
        // Switching to play hides the menu content, records the song as the latest played and
        // reports the play screen to analytics. The clicked item keeps the same song object that
        // GameStats now holds.
        Assert.Equal("PlayScene -- Magic Tiles", scene.analytics.screens.Last());
        Assert.Same(scene.menuWrapper.itemClicked.song, song);

        // Stored now: a second tap starts at once, and the play screen is attached only once.
        scene.menuWrapper.startPlayScene(song);
        Engine.RunUntil(() => false, 10);
        Assert.False(scene.menuWrapper.circleLoading.gameObject.activeSelf);
        Assert.Single(scene.menuWrapper.GetComponentsInChildren<TestScript>());
    }

    [Fact] // job 7
    public void FailedDownloadShowsRetryAndRetryStartsAgain()
    {
        var scene = World.Start();
        var retry = scene.retry.gameObject;
        // Serve(null) leaves the file absent at first, so the download fails. Retry appears while
        // the circle stays up and no play screen exists.
        using (World.Serve(null))
        {
            World.PlayRow(scene, "Love");
            Assert.True(Engine.RunUntil(() => retry.activeSelf, 5000000));
            Assert.True(scene.menuWrapper.circleLoading.gameObject.activeSelf);
            Assert.Null(World.PlayScreen(scene));

            // Writing the file under media/songs in the data folder makes the retried request
            // succeed. Retry hides at once, before any frame runs.
            File.WriteAllBytes(Path.Combine(World.data, "media/songs/70_Love.mp3"), new byte[10]);
            scene.retry.onClick.Invoke();
            Assert.False(retry.activeSelf);
            Assert.True(Engine.RunUntil(() => World.PlayScreen(scene) != null, 5000000));
        }
    }

    [Fact] // job 7: a stalled download
    public void TenSecondsWithoutProgressShowRetry()
    {
        var scene = World.Start();
        // The listener never accepts, but the OS still completes the TCP handshake into its
        // backlog. The request therefore connects and then gets no response, and progress never
        // moves. Port 0 lets the OS pick a free port, and the redirect sends the media host there.
        var stalled = new TcpListener(IPAddress.Loopback, 0);
        stalled.Start();
        WWW.redirects["media.example"] = "http://127.0.0.1:" + ((IPEndPoint)stalled.LocalEndpoint).Port;
        World.PlayRow(scene, "Love");
        Engine.RunUntil(() => false, 280);
        Assert.False(scene.retry.gameObject.activeSelf);
        // Retry is still hidden after 280 steps and shown by 320, so the ten-second limit falls
        // between them.
        Engine.RunUntil(() => false, 40);
        Assert.True(scene.retry.gameObject.activeSelf);

        // A restart begins a fresh wait that runs into the same stall. stopDownloading clears the
        // circle and retry, and a new tap times out again.
        scene.menuWrapper.restartDownloading();
        Engine.RunUntil(() => false, 320);
        Assert.True(scene.retry.gameObject.activeSelf);

        scene.menuWrapper.stopDownloading();
        Assert.False(scene.menuWrapper.circleLoading.gameObject.activeSelf || scene.retry.gameObject.activeSelf);
        World.PlayRow(scene, "Love");
        Engine.RunUntil(() => false, 320);
        Assert.True(scene.retry.gameObject.activeSelf);
        stalled.Stop();
    }

    [Fact] // job 8
    public void BackToTheMenuRedrawsTheClickedRow()
    {
        var scene = World.Start();
        scene.tabMusic.onClick.Invoke();
        var play = World.Play(scene, "First Snow");
        // Ends the game with 250 notes and 2 stars, then returns to the menu. The clicked row is
        // captured before detach so its redraw can be read afterwards.
        World.GameOver(play, 250, 2);
        var row = scene.menuWrapper.itemClicked.itemLayout;
        scene.menuWrapper.detach();

        Assert.Null(World.PlayScreen(scene));
        Assert.True(scene.menuWrapper.menuContent.activeSelf);
        // The menu comes back on the music tab it left from.
        Assert.Equal("Pressed", Last(scene.menuWrapper.toggleMusic));
        Assert.Equal("Normal", Last(scene.menuWrapper.toggleHome));
        Assert.Equal("250", scene.menuWrapper.textNotes.text);
        var item = row.Find("ItemListPrefab");
        Assert.Equal("250", World.Label(item, "Score"));
        Assert.Equal("1", World.Label(item, "Number"));
        // Two stars light two of the three star images, and the custom-speed button stays hidden
        // for this song.
        Assert.Equal(new[] { "starHighLight", "starHighLight", "starNormal" },
            item.Find("Stars").GetComponentsInChildren<RawImage>().Select(r => r.texture.name));
        Assert.False(item.Find("ButtonWrapper/PlayButtonCustomSpeed").gameObject.activeSelf);
        Assert.Equal("MenuScene -- Magic Tiles", scene.analytics.screens.Last());
    }

    [Fact] // job 8: crowns, the slow-down button, and no clicked row
    public void RowCrownsSlowDownAndWholeListReload()
    {
        var scene = World.Start();
        var song = scene.canvasController.songs[1];
        // With 5 stars the row switches to crown images, two of the three lit. The speed and score
        // set here make the custom-speed button appear, bound to this same song, while the locked
        // variant of the row stays hidden.
        song.numberStarsReach = 5;
        song.setSpeedAndScore(1.5f, 40);
        var item = scene.DrawRow(1).Find("ItemListPrefab");
        Assert.Equal(new[] { "crownHighlight", "crownHighlight", "crownNormal" },
            item.Find("Stars").GetComponentsInChildren<RawImage>().Select(r => r.texture.name));
        var slow = item.Find("ButtonWrapper/PlayButtonCustomSpeed");
        Assert.True(slow.gameObject.activeSelf);
        Assert.Same(song, slow.GetComponent<ButtonController>().songInfo);
        Assert.False(item.parent.Find("ItemLockedListPrefab").gameObject.activeSelf);

        // Starting play without tapping a row leaves no clicked item. On return, detach refreshes
        // the whole list exactly once instead of redrawing a single row.
        scene.menuWrapper.startPlayScene(scene.canvasController.songs[0]);
        Engine.RunUntil(() => World.PlayScreen(scene) != null, 100);
        scene.menuWrapper.detach();
        Assert.Equal(1, scene.canvasController.scrollRect.refreshCount);
    }

    [Fact] // job 9
    public void HeaderShowsSpendsAndWinsDiamonds()
    {
        World.Clean();
        GameStats.setTotalScore(70);
        var header = MenuScene.Load().header;
        Engine.Frame();
        Assert.Equal("70", header.numberPoint.text);
        header.slideOutDiamonds();
        // From the 15 diamonds of a clean start, sliding out shows 13, and win(5) then brings both
        // the stored total and the label to 18.
        Assert.Equal("13", header.numberDiamonds.text);
        Assert.Equal("SlideOut", header.animDiamonds.triggers.Last());
        header.win(5);
        Assert.Equal(18, GameStats.getTotalDiamonds());
        Assert.Equal("18", header.numberDiamonds.text);
    }

    [Fact] // job 10
    public void RewardAdsGrantOnlyOnline()
    {
        World.Clean();
        Application.internetReachability = NetworkReachability.NotReachable;
        GameStats.increasePosBuyDiamonds();
        // Offline, the diamond reward still calls onShowAd but grants nothing, so the total stays
        // at the clean start's 15.
        Assert.Equal(15, GameStats.getTotalDiamonds());
        Assert.Equal("onShowAd", AndroidJavaClass.calls.Last().method);

        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        GameStats.increasePosBuyDiamonds();
        GameStats.increasePosBuy1000Score();
        GameStats.increasePosBuy2000Score();
        // Online, each reward plays a video: diamonds rise by one to 16, and the two score rewards
        // together give 300.
        Assert.Equal(16, GameStats.getTotalDiamonds());
        Assert.Equal(300, GameStats.getTotalScore());
        // The exact four-entry list means the call record was empty when this test made its first
        // call. Every call went to the same bridge class.
        Assert.Equal(new[] { "onShowAd", "onShowVideo", "onShowVideo", "onShowVideo" }, AndroidJavaClass.calls.Select(c => c.method));
        Assert.All(AndroidJavaClass.calls, c => Assert.Equal("com.pianomusic.sing.Magic", c.className));
    }
}
