/*
 * On entering the game-over screen, reads the current song from GameStats, adds this round's score
 * to the stored total, saves a new best score or a higher star count to the database, may grant a
 * diamond, then animates stars or crowns with a matching sound. The star count is read from the
 * song before GameStats resets it to zero, so that order must hold. The buttons on this screen
 * call reload, backToHome, share and playNotesClick.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using AssemblyCSharp;

public class GameOverController : MonoBehaviour {
    public Text songTitle;

    public Text currentScoreText;

    public Text bestScore;

    public Text diamondStats;

    public Text scoreStats;

    public GameObject stars;

    public GameObject crowns;

    private FMODUnity.StudioEventEmitter studioEvent;

    private FacebookAdsHelper fbAdHelper;

    // Use this for initialization
    void Start ()
    {
        studioEvent = GetComponent<FMODUnity.StudioEventEmitter>();

        SongInfo song = GameStats.getCurrentPlayingSong();
        songTitle.text = song.songName;
        currentScoreText.text = song.getCurrentScore()+"";

        bestScore.text = "Best Score: "+song.bestScore;

        int currentScore = song.getCurrentScore();

        // if playing custom mode getting score minus the score at speed
        if (song.isPlayCustomSpeedMode)
        {
            // In custom speed mode the score already held at the chosen speed is taken off, so
            // only points gained this round reach the total; e.g., a current score of 250 with
            // scoreAtSpeed 200 adds 50.
            currentScore -= song.scoreAtSpeed;
        }

        // increase the total score for user
        GameStats.setTotalScore(currentScore);

        // reset best score
        if (song.resetBestScoreBaseCurrentScore() || song.isHaveMoreStars())
        {
            // swapStars runs before the save, so whatever it changes on the song is written as
            // well.
            song.swapStars();
            DatabaseHelper.getInstance().updateSongInfo(song);
        }
        int starReach = song.temporaryNumberStarsReach;

        // One diamond is awarded for a full result: 3 stars in normal mode or 6 in custom speed
        // mode.
        if ((starReach == 3 && !song.isPlayCustomSpeedMode)
            || (starReach == 6 && song.isPlayCustomSpeedMode)) {
            GameStats.setTotalDiamonds(1);
        }
        // update number star reach
        GameStats.updateNumberStarReach(0);

        scoreStats.text = GameStats.getTotalScore()+"";

        diamondStats.text = GameStats.getTotalDiamonds()+"";


        // The count passed here was captured before the reset above.
        StartCoroutine(animateStars(starReach, song.isPlayCustomSpeedMode));

        GoogleAnalyticsHelper glogger = GetComponentInParent<GoogleAnalyticsHelper>();
        glogger.logScreen("GameOverScene");
    }

    public void share()
    {
		AndroidJavaClass jc = new AndroidJavaClass ("com.pianomusic.sing.Magic");
		jc.CallStatic ("onRate");
    }

    IEnumerator animateStars(int numberStars, bool isPlayCustomMode)
    {
        // No sound plays for zero stars in normal mode or for three or fewer in custom mode.
        if ((numberStars > 0 && !isPlayCustomMode)
             || (numberStars > 3 && isPlayCustomMode))
        {
            playOneshotSound(numberStars);
        }

        // Normal mode with four or more, and every custom-mode result, goes to the crowns; e.g.,
        // custom mode with 3 gives lastCrown -1, so no crown lights.
        if (numberStars < 4 && !isPlayCustomMode)
        {
            stars.SetActive(true);
            crowns.SetActive(false);
            var animators = stars.GetComponentsInChildren<Animator>();
            for (int i = 0; i < numberStars; i++)
            {
                yield return new WaitForSeconds(0.25f);
                animators[i].SetTrigger("Pressed");
            }
        }
        else
        {
            stars.SetActive(false);
            crowns.SetActive(true);
            var animators = crowns.GetComponentsInChildren<Animator>();
            // Crown index is offset by 4, so 4 lights one crown, 5 two and 6 three; i <= lastCrown
            // compares against that offset.
            int lastCrown = numberStars - 4;
            // All three crowns are stepped through with a 0.25 s pause each, even those left
            // unlit.
            for (int i = 0; i < 3; i++)
            {
                yield return new WaitForSeconds(0.25f);
                var anim = animators[i];

                if (i <= lastCrown)
                {
                    anim.SetTrigger("CrownPressed");
                }
            }
        }
        
    }

    private void playOneshotSound(int numberStars)
    {
        string oneStar = "event:/Sound/MainNotes/OneCrown";
        string twoStar = "event:/Sound/MainNotes/TwoCrown";
        string threeStar = "event:/Sound/MainNotes/ThreeCrown";
        string music;
        // The count is taken modulo 3, so 1 and 4 pick one crown, 2 and 5 two, and 3 and 6 three.
        if (numberStars % 3 == 1)
        {
            music = oneStar;
        }
        else if (numberStars % 3 == 2)
        {
            music = twoStar;
        }
        else
        {
            music = threeStar;
        }
        studioEvent.playOneShot(music);
    }

    /*
     * Reload play scene if user play again
     */
    public void reload()
    {
        // Reloading is handed to a TestScript on a parent object, then the play screen is logged.
        TestScript script = GetComponentInParent<TestScript>();
        script.reloadPlayScene();

        GoogleAnalyticsHelper glogger = GetComponentInParent<GoogleAnalyticsHelper>();
        glogger.logScreen("PlayScene");
    }

    public void backToHome(){
        MenuWrapper menuWrapper = GetComponentInParent<MenuWrapper>();
        // Going home is handled by the MenuWrapper found on a parent object.
        menuWrapper.detach();
    }

    /*
     *  Click on the notes to play again
     */
    public void playNotesClick()
    {
        FMODUnity.StudioEventEmitter studioEvent = GetComponent<FMODUnity.StudioEventEmitter>();
        // play single song again
        SongController.getInstance().playNoteSAccordingClick(studioEvent);
    }
}
