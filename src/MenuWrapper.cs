/*
 * Opens the play scene for a chosen song and brings the menu back when play ends. startPlayScene
 * either waits 0.1 s or, when the song's sound track is not stored locally, runs downloadFile,
 * which shows a percent counter, reveals a button after 10 s without progress, then saves the file
 * and updates the database. attachPrefabGameScene then instantiates the play prefab under this
 * object and hides the menu. detach destroys that instance, restores the tabs and totals, and
 * redraws the clicked row through instantiateNormalItem. Start must run first, because it caches
 * the progress texts and the button used later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using UnityEngine.UI;

public class MenuWrapper : MonoBehaviour
{
    public RectTransform circleLoading;
    public GameObject menuContent;
    public GameObject playScenePrefab;
    public RectTransform loading;
    /// <summary>
    /// Public and set from outside; when null, detach rebuilds every song row instead of one.
    /// </summary>
    public RowInfo itemClicked;
    GameObject instantiatedPlayScene;
    public Image toggleHome;
    public Image toggleMusic;
    public Image toggleSetting;
    public Text textNotes, textDiamonds, songText;

    Text percentText;
    Text status;
    RectTransform button;

    /// <summary>
    /// Links a list row's layout with its position in the list and its song.
    /// </summary>
    public class RowInfo
    {
        public RowInfo(RectTransform rect, int index, SongInfo song)
        {
            itemLayout = rect;
            this.index = index;
            this.song = song;
        }

        public RectTransform itemLayout;
        public int index;
        public SongInfo song;
    }
    // Use this for initialization
    void Start()
    {
        // These child paths must exist under circleLoading, or GetComponent is called on a null
        // result.
        percentText = circleLoading.Find("Center/Progress").GetComponent<Text>();
        status = circleLoading.Find("Center/Text").GetComponent<Text>();
        button = circleLoading.Find("Button").GetComponent<RectTransform>();

    }
    /// <summary>
    /// Starts at -1 so that the first real progress value (0 to 1) never counts as a stall.
    /// </summary>
    float savedProgress = -1;


    public void startPlayScene(SongInfo si)
    {
        button.gameObject.SetActive(false);
        // A download happens only for songs that need one and whose stored path is empty or points
        // to a missing file.
        if (si.isNeedDownload && (string.IsNullOrEmpty(si.pathSoundTrack) || !(new System.IO.FileInfo(si.pathSoundTrack).Exists)))
        {
            StartCoroutine(downloadFile(si));
        }
        else
        {
            StartCoroutine(startGameScene());
        }


        // These steps run at once, whether or not a download is still pending.
        GameStats.setLastestPlayingSongId(si.songId);
        songText.text = si.songName;

        var animatorHome = toggleHome.GetComponent<Animator>();
        animatorHome.SetTrigger("Normal");
        var animatorMusic = toggleMusic.GetComponent<Animator>();
        animatorMusic.SetTrigger("Normal");

        var animatorSetting = toggleSetting.GetComponent<Animator>();
        animatorSetting.SetTrigger("Normal");


        var aReporter = GetComponent<GoogleAnalyticsHelper>();
        aReporter.logScreen("PlayScene");

        // Hidden again by attachPrefabGameScene.
        loading.gameObject.SetActive(true);
    }
    /// <summary>
    /// Handle of the pending 10-second showButtons timer; null when no timer is running.
    /// </summary>
    Coroutine savedCoroutine = null;

    IEnumerator downloadFile(SongInfo si)
    {

        WWW www = new WWW(si.getUrlSoundTrack());

        showCircleProgress();
        while (!www.isDone)
        {
            showPercentDownloading(www.progress);

            // If progress is unchanged since the last frame, the timer starts once; any change
            // cancels it and hides the button. So progress stuck at 0.42 for 10 s shows the
            // button.
            if (savedProgress == www.progress)
            {
                if (savedCoroutine == null)
                {
                    savedCoroutine = StartCoroutine(showButtons());
                }
            }
            else
            {
                if (savedCoroutine != null)
                {
                    StopCoroutine(savedCoroutine);
                    savedCoroutine = null;
                    button.gameObject.SetActive(false);
                }

            }

            savedProgress = www.progress;


            yield return null;

        }


        Debug.Log("download file error" + www.error + "aaa");

        // On success the bytes go to persistentDataPath/<songId>.mp3 (song 17 gives ".../17.mp3"),
        // and that path is saved so the next startPlayScene skips the download.
        if (string.IsNullOrEmpty(www.error))
        {

            string pathStore = Application.persistentDataPath + "/" + si.songId + ".mp3";
            System.IO.File.WriteAllBytes(pathStore, www.bytes);
            si.pathSoundTrack = pathStore;
            DatabaseHelper.getInstance().updateSongInfo(si);
            hideCircleProgress();
            attachPrefabGameScene();
            // Stops the stall timer so the button cannot appear after play has started.
            if (savedCoroutine != null) StopCoroutine(savedCoroutine);
            savedCoroutine = null;
            Debug.Log("MenuWrapper " + pathStore);
            button.gameObject.SetActive(false);
            Debug.Log("download file error 22 " + www.error + "");
        }
        else
        {

            // On error the progress circle and loading view stay on screen, with the button now
            // visible.
            button.gameObject.SetActive(true);
        }
        www.Dispose();
    }

    void showPercentDownloading(float percent)
    {
        // Converts the 0 to 1 progress into a rounded percent; 0.456 shows "46%".
        int percentInt = Mathf.RoundToInt(percent * 100);
        percentText.text = percentInt + "%";
    }

    void showCircleProgress()
    {
        // Texts reset only when the circle becomes visible, so a restart while it is showing keeps
        // the last percent.
        if (circleLoading.gameObject.activeSelf == false)
        {
            circleLoading.gameObject.SetActive(true);
            status.text = "Downloading...";
            percentText.text = "0%";
        }
    }

    void hideCircleProgress()
    {
        if (circleLoading.gameObject.activeSelf == true)
        {
            circleLoading.gameObject.SetActive(false);
            button.gameObject.SetActive(false);
        }
    }
    public void stopDownloading()
    {
        // Stops every coroutine on this behaviour, including a pending startGameScene delay and
        // the stall timer.
        StopAllCoroutines();
        savedCoroutine = null;
        circleLoading.gameObject.SetActive(false);
        button.gameObject.SetActive(false);
    }

    public void restartDownloading()
    {
        StopAllCoroutines();
        savedCoroutine = null;
        button.gameObject.SetActive(false);
        // Restarts with the song GameStats reports as current. startPlayScene repeats its tab
        // resets and analytics log.
        SongInfo si = GameStats.getCurrentPlayingSong();
        startPlayScene(si);
    }

    IEnumerator showButtons()
    {
        yield return new WaitForSeconds(10);
        button.gameObject.SetActive(true);
    }

    IEnumerator startGameScene()
    {
        yield return new WaitForSeconds(0.1f);
        attachPrefabGameScene();
    }
    void attachPrefabGameScene()
    {

        if (instantiatedPlayScene == null)
        {
            // The null check keeps at most one play scene instance, even if attach is reached
            // twice.
            instantiatedPlayScene = Instantiate(playScenePrefab, transform.position, transform.rotation);
            instantiatedPlayScene.transform.SetParent(transform);
            if (itemClicked != null)
            {
                // Rebind returns the row's play buttons to their default animation state before
                // the menu is hidden.
                resetButton(itemClicked.itemLayout);
            }
            menuContent.SetActive(false);
        }
        loading.gameObject.SetActive(false);
    }


    public void detach()
    {

        // Does nothing unless a play scene is attached.
        if (instantiatedPlayScene != null)
        {
            Destroy(instantiatedPlayScene);
            instantiatedPlayScene = null;
            menuContent.SetActive(true);

            var animatorHome = toggleHome.GetComponent<Animator>();
            animatorHome.SetTrigger("Normal");

            var animatorMusic = toggleMusic.GetComponent<Animator>();
            animatorMusic.SetTrigger("Normal");

            var animatorSetting = toggleSetting.GetComponent<Animator>();
            animatorSetting.SetTrigger("Normal");

            // After all three tabs are reset, only one is pressed again: Home first, then Music,
            // otherwise Setting.
            if (GameStats.isShowHome())
            {
                animatorHome.SetTrigger("Pressed");
            }
            else if (GameStats.isShowMusic())
            {
                animatorMusic.SetTrigger("Pressed");
            }
            else
            {
                animatorSetting.SetTrigger("Pressed");
            }

            var aReporter = GetComponent<GoogleAnalyticsHelper>();
            aReporter.logScreen("MenuScene");

            textNotes.text = GameStats.getTotalScore().ToString();
            textDiamonds.text = GameStats.getTotalDiamonds().ToString();
            if (itemClicked != null)
            {
                // Reloads the song by id so the redrawn row shows the stars and best score from
                // the play just finished.
                SongInfo si = DatabaseHelper.getInstance().getSongAt(itemClicked.song.songId);
                instantiateNormalItem(itemClicked.index, si, itemClicked.itemLayout);
            }
            else
            {
                var cc = GetComponentInChildren<CanvasController>();
                cc.reinitAllSong();
            }
        }
    }

    void resetButton(RectTransform rect)
    {
        var buttonPlay = rect.Find("ItemListPrefab/ButtonWrapper/PlayButton").GetComponent<Button>();
        var buttonSlowDown = rect.Find("ItemListPrefab/ButtonWrapper/PlayButtonCustomSpeed").GetComponent<Button>();
        buttonPlay.GetComponent<Animator>().Rebind();
        buttonSlowDown.GetComponent<Animator>().Rebind();
    }

    public Texture starHighLight, starNormal, crownNormal, crownHighlight;
    /// <summary>
    /// Fills a row with song data. It hides the locked variant, sets the stars, score and title,
    /// and hands the index and song to the buttons' ButtonController.
    /// </summary>
    public void instantiateNormalItem(int index, SongInfo info, RectTransform rect)
    {
        var rectLocked = (RectTransform)rect.Find("ItemLockedListPrefab");
        rectLocked.gameObject.SetActive(false);

        rect = (RectTransform)rect.Find("ItemListPrefab");
        rect.transform.gameObject.SetActive(true);
        var title = rect.Find("TitlePanel/TitleText").GetComponent<Text>();
        var score = rect.Find("Score").GetComponent<Text>();

        var number = rect.Find("Number").GetComponent<Text>();
        var buttonPlay = rect.Find("ButtonWrapper/PlayButton").GetComponent<Button>();
        var buttonSlowDown = rect.Find("ButtonWrapper/PlayButtonCustomSpeed").GetComponent<Button>();


        var stars = (RectTransform)rect.Find("Stars");
        RawImage[] listImages = stars.GetComponentsInChildren<RawImage>();
        int numberReachStars = info.numberStarsReach;
        // From 0 to 3, that many stars are lit. From 4 up, crowns replace stars, with n - 3 lit: 5
        // lights 2 of 3 crowns, and 6 or more lights all three. The Stars node needs at least
        // three RawImages.
        if (numberReachStars < 4)
        {
            for (int i = 0; i < 3; i++)
            {
                if (i < numberReachStars)
                {
                    listImages[i].texture = starHighLight;
                }
                else
                {
                    listImages[i].texture = starNormal;
                }
            }
        }
        else
        {
            var numberReachCrowns = numberReachStars - 3;
            for (int i = 0; i < 3; i++)
            {
                if (i < numberReachCrowns)
                {
                    listImages[i].texture = crownHighlight;
                }
                else
                {
                    listImages[i].texture = crownNormal;
                }
            }
        }

        title.text = info.songName;

        score.text = info.bestScore.ToString();

        var btnController = buttonPlay.GetComponent<ButtonController>();
        btnController.index = index;
        btnController.songInfo = info;

        // A speed of -1 hides the custom-speed button; any other value shows it and gives it the
        // same index and song.
        if (info.speed == -1f)
        {
            buttonSlowDown.transform.gameObject.SetActive(false);
        }
        else
        {
            buttonSlowDown.transform.gameObject.SetActive(true);
            var btnControllerSlowDown = buttonSlowDown.GetComponent<ButtonController>();
            btnControllerSlowDown.index = index;
            btnControllerSlowDown.songInfo = info;
        }


        // Shows the row's 1-based position.
        number.text = (index + 1).ToString();

    }
}
