/*
 * Drives the main menu canvas of a song game. On launch it updates and seeds a song database, and
 * it switches between the home, music and settings tabs. It also rewrites the diamond and score
 * labels after rewards and loads the play scene behind a progress indicator. Awake runs initData,
 * which first applies any version upgrade (inserting songs and opening the changelog dialog) and
 * then, on a first run, inserts the seed list from getListSong1; only after that does Awake read
 * the songs back. The public songs list is shared state that each tab method reloads differently,
 * and every tab switch drives the same panels, scrollbar and toggle animators before reporting the
 * tab to GameStats.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using AssemblyCSharp;


/// <summary>
/// The public fields are serialized and expected to be assigned in the scene; each method uses them
/// without null checks, so a missing reference throws only when the method that touches it runs.
/// </summary>
public class CanvasController : MonoBehaviour
{
	/// <summary>
	/// Written only by receive20Diamonds, with the total that GameStats reports after the reward
	/// call rather than the reward amount itself.
	/// </summary>
	public Text diamonds;
	/// <summary>
	/// Written by both score rewards, again from the total GameStats reports back.
	/// </summary>
	public Text score;
	/// <summary>
	/// Hidden in Start when GameStats already records removed ads, and hidden again by
	/// receiveIAPRemoveAds, so the purchase button never reappears within a session once either
	/// runs.
	/// </summary>
	public Button removeAds;

	// animator
	public Animator notesAnim;
	/// <summary>
	/// Both animators receive only the SlideOut trigger, from slideOutNotes and slideOutDiamond
	/// respectively; their controllers need a trigger with exactly that name for the call to have
	/// any effect.
	/// </summary>
	public Animator diamondsAnim;
	/// <summary>
	/// Parent of the loading indicator. startGameScene activates it and finds its children by the
	/// paths "Circle" and "Center/Progress", so renaming or moving those children makes Find return
	/// null and the coroutine throw.
	/// </summary>
	public RectTransform progressBar;

	/// <summary>
	/// Assigned in Awake only after initData has finished, then reused by the tab methods and
	/// reinitAllSong; initData fetches its own local reference because this field is still unset
	/// when it runs.
	/// </summary>
	private DatabaseHelper helper;

	/// <summary>
	/// Shared list whose contents depend on which method wrote it last: Awake and showHome load
	/// every song, showMusic loads only unlocked songs, and reinitAllSong reloads every song.
	/// </summary>
	public List<SongInfo> songs;

	/// <summary>
	/// Only reinitAllSong asks it to refresh; the tab methods replace songs without calling
	/// RefreshCells.
	/// </summary>
	public LoopScrollRect scrollRect;
	/// <summary>
	/// Shown by the home and music tabs and hidden by the settings tab.
	/// </summary>
	public Scrollbar scrollbar;
	/// <summary>
	/// Activated by each upgrade branch in checkVersionAndUpdate that matches; nothing in this
	/// class deactivates it again.
	/// </summary>
	public GameObject dialogChangelog;

	/// <summary>
	/// The three tab panels. Each show method leaves exactly one of them active, and each returns
	/// early when its own panel is already active, so calling the same tab twice does not reload
	/// songs or retrigger animations.
	/// </summary>
	public GameObject panelSetting;
	public GameObject panelHome;
	public GameObject panelMusic;
	/// <summary>
	/// Bar shown only with the home tab; its RectTransform offsets decide where the home panel's
	/// top edge sits in showHome and showMusic.
	/// </summary>
	public GameObject stickySong;

	/// <summary>
	/// The three tab images; each carries an Animator that receives Pressed when its tab is chosen
	/// and Normal when another tab is chosen. The Animator is fetched with GetComponent on every
	/// switch.
	/// </summary>
	public Image toggleHome;
	public Image toggleMusic;
	public Image toggleSetting;

	/// <summary>
	/// Base address completed by appending a media id and command query string; only the two oldest
	/// upgrade branches build addresses this way.
	/// </summary>
	private const string URL_SONG = "http://audio.example/media_command.php?media=";

	/// <summary>
	/// Each constant from here through URL_NEW_YEAR_MOOD is passed both by an upgrade branch and by
	/// getListSong1, so a song reaches the same address whether it arrived through an upgrade or a
	/// fresh install.
	/// </summary>
	private const string URL_SONG70 = "https://media.example/songs/70_Love.mp3";
	private const string URL_SONG8 = "https://media.example/songs/8_Happy_Fun.mp3";
	private const string URL_SONG25 = "https://media.example/songs/25_flywithme.mp3";
	private const string URL_SONG79 = "https://media.example/songs/79_InspiringPianoAndStrings.mp3";
	private const string URL_SONG78 = "https://media.example/songs/78_ClassicGuitar.mp3";
	private const string URL_SONG72 = "https://media.example/songs/72_HopefulPiano.mp3";
	private const string URL_SONG80 = "https://media.example/songs/80_MemoryLane.mp3";
	private const string URL_SONG51 = "https://media.example/songs/51_Lovemyself2.mp3";
	private const string URL_SONG97 = "https://media.example/songs/attention.mp3";
	private const string URL_SONG60 = "https://media.example/songs/60_LifeBegin.mp3";
	private const string URL_SONG52 = "https://media.example/songs/52_Flyingtosydney2.mp3";
	private const string URL_SONG61 = "https://media.example/songs/61_StrawberryCupcakes.mp3";
	private const string URL_SONG47 = "https://media.example/songs/47_SpringSonata2.mp3";
	private const string URL_SONG100 = "https://media.example/songs/100_HappyPianoSolo.mp3";
	private const string URL_SONG83 = "https://media.example/songs/83_Rush_Columnals.mp3";
	private const string URL_DESPACITO = "https://media.example/songs/despacito.mp3";
	private const string URL_FADED = "https://media.example/songs/Faded_piano.mp3";
	private const string URL_RATHER_BE = "https://media.example/songs/RatherBe_Violin.mp3";
	private const string URL_WEDDING_PIANO = "https://media.example/songs/81_WeddingPiano.mp3";
	private const string URL_BELIEVE = "https://media.example/songs/89_BelieveInHappiness.mp3";
	private const string URL_AKUA = "https://media.example/songs/AkuaHoshiNoOmoide.mp3";
	private const string URL_LITTLE = "https://media.example/songs/ALittleHappiness.mp3";
	private const string URL_PIANO_IN = "https://media.example/songs/128_PianoInspirational.mp3";
	private const string URL_RIVER = "https://media.example/songs/River_Violin_Cover.mp3";
	private const string URL_ALONE = "https://media.example/songs/Alone_Violin_Cover.mp3";
	private const string URL_FUNNY = "https://media.example/songs/130_Funny.mp3";
	private const string URL_SUNNY = "https://media.example/songs/144_SunnyDay.mp3";
	private const string URL_PEACEFUL = "https://media.example/songs/126_Peaceful.mp3";
	private const string URL_HAPPY = "https://media.example/songs/Brightandhappy.mp3";
	private const string URL_MORNING = "https://media.example/songs/154_MorningInParis.mp3";
	private const string URL_LET_IT_SNOW = "https://media.example/songs/LetItSnow.mp3";
	private const string URL_CAROL = "https://media.example/songs/carol_the_bell.mp3";
	private const string URL_LET_IT_GO = "https://media.example/songs/LetItGo.mp3";
	private const string URL_LAST = "https://media.example/songs/lastchristmas.mp3";
	private const string URL_SANTA = "https://media.example/songs/SantaClauseIsComingToTown.mp3";
	private const string URL_OLD_LOVE = "https://media.example/songs/OldLove.mp3";
	private const string URL_HAPPY_MOOD = "https://media.example/songs/28_BeHappyMood.mp3";
	private const string URL_CASTLE = "https://media.example/songs/LaputaCastle.mp3";
	private const string URL_NUMB = "https://media.example/songs/Numb.mp3";
	private const string URL_CHRISTMAS = "https://media.example/songs/29_ChristmasUkulele.mp3";
	private const string URL_LOTS = "https://media.example/songs/106_LotsOfFun.mp3";
	private const string URL_NEW_YEAR = "https://media.example/songs/37_NewYear.mp3";
	private const string URL_FELIZ = "https://media.example/songs/FelizNavidad.mp3";
	private const string URL_MARY = "https://media.example/songs/MarysBoyChild.mp3";
	private const string URL_TWELVE = "https://media.example/songs/twelve_day_of_christmas.mp3";
	private const string URL_NEW_YEAR_MOOD = "https://media.example/songs/82_NewYearMood.mp3";
	/// <summary>
	/// Constants from here to the end of the block are referenced only by the first-run list in
	/// getListSong1, never by an upgrade branch.
	/// </summary>
	private const string URL_XA = "https://media.example/songs/nang_am_xa_dan.mp3";
	private const string URL_JINGLE_BELL = "https://media.example/songs/jingle_bell.mp3";
	private const string URL_WE_WISH = "https://media.example/songs/we_wish_you_merry_christmas.mp3";
	private const string URL_BEAUTY = "https://media.example/songs/beauty_piano.mp3";
	private const string URL_AUTUMN = "https://media.example/songs/the_autumn.mp3";
	private const string URL_WHISTLE = "https://media.example/songs/whistle.mp3";
	private const string URL_SOLEDAD = "https://media.example/songs/soledad.mp3";
	private const string URL_SOMEONE = "https://media.example/songs/someone_is_leaving.mp3";
	private const string URL_MR_PIANO = "https://media.example/songs/mr_brean.mp3";
	private const string URL_CLEAR = "https://media.example/songs/clear_day.mp3";
	private const string URL_CHRISTMAS_NOW = "https://media.example/songs/christmas_now.mp3";
	private const string URL_SONG11 = "https://media.example/songs/feel_good_days.mp3";
	private const string URL_SONG15 = "https://media.example/songs/love_is_blue.mp3";
	private const string URL_SONG24 = "https://media.example/songs/right_here_waiting_for_you.mp3";
	private const string URL_SONG39 = "https://media.example/songs/caravan_of_life.mp3";
	private const string URL_POSITIVE = "https://media.example/songs/the_positive.mp3";
	private const string URL_LITTLE_IDEA = "https://media.example/songs/little_idea.mp3";
	private const string URL_THE_JOY = "https://media.example/songs/the_joy.mp3";
	private const string URL_BUDDY = "https://media.example/songs/buddy.mp3";
	private const string URL_LOVE = "https://media.example/songs/love_story.mp3";
	private const string URL_FUR = "https://media.example/songs/fur_elise.mp3";
	private const string URL_SILENT = "https://media.example/songs/silent_wind.mp3";
	private const string URL_HAPPY_EVERYDAY = "https://media.example/songs/happy_everyday.mp3";
	private const string URL_WINTER = "https://media.example/songs/winter_holiday.mp3";
	private const string URL_NEW_BEGINNING = "https://media.example/songs/a_new_beginning.mp3";
	private const string URL_SONG32 = "https://media.example/songs/river_flow_in_you.mp3";
	private const string URL_SONG33 = "https://media.example/songs/my_heart_will_go_on.mp3";
	private const string URL_SONG34 = "https://media.example/songs/kiss_the_rain.mp3";
	private const string URL_SONG3 = "https://media.example/songs/a_time_for_us.mp3";
	private const string URL_SUMMIT = "https://media.example/songs/summit.mp3";
	private const string URL_TIME_TO_GROW = "https://media.example/songs/time_to_grow.mp3";
	private const string URL_IN_LOVE = "https://media.example/songs/in_love.mp3";
	private const string URL_GENTLE_LOVE = "https://media.example/songs/gentle_love.mp3";
	private const string URL_THE_CHRISTMAS = "https://media.example/songs/the_christmas.mp3";
	private const string URL_SONG86 = "https://media.example/songs/funny_winter_holiday.mp3";
	private const string URL_ASPIRING = "https://media.example/songs/aspiring_piano.mp3";
	private const string URL_SPECTRE = "https://media.example/songs/spectre.mp3";


	/// <summary>
	/// Runs before Start. The order matters: initData may insert songs, so the database is read
	/// only afterwards.
	/// </summary>
	void Awake()
	{
		// Applies version upgrades and first-run seeding before anything reads the database.
		initData ();
		helper = DatabaseHelper.getInstance ();
		// Replaces whatever list initData left in songs with the database contents, so the field
		// reflects the stored rows, not the in-memory seed list.
		songs = helper.getAllSongs ();
		// check current playing song
		SongInfo current = GameStats.getCurrentPlayingSong ();
		// Falls back to the first song when GameStats returns no current song. Indexing songs[0]
		// requires the database to hold at least one song; an empty list makes the List indexer
		// throw ArgumentOutOfRangeException and Awake stops there.
		if (current == null) {
			current = songs[0];
		}
	}

	// Use this for initialization
	void  Start ()
	{
		// Ads removal is persisted in GameStats, so the button is hidden on every launch after the
		// purchase, not only in the session that made it.
		if (GameStats.isRemoveAds ()) {
			removeAds.gameObject.SetActive (false);
		}

		// Marks the home tab as selected at launch; the panels themselves are not touched here, so
		// their initial active states come from the scene.
		Animator anim = toggleHome.GetComponent<Animator> ();
		anim.SetTrigger ("Pressed");
	}


	/// <summary>
	/// Reloads every song (not just unlocked ones, even if the music tab is showing) and then asks
	/// the scroll view to redraw its cells so they pick up the new list.
	/// </summary>
	public  void reinitAllSong ()
	{
		songs = helper.getAllSongs ();
		scrollRect.RefreshCells ();
	}

	/// <summary>
	/// Switches to the home tab. The early return keeps a repeated tap from reloading the list or
	/// retriggering animators.
	/// </summary>
	public void showHome ()
	{
		if (panelHome.activeSelf) {
			return;
		}
		// Home shows the full catalogue, unlike showMusic, which narrows songs to unlocked
		// entries.
		songs = helper.getAllSongs ();

		// Home is the only tab that shows the sticky song bar; the scrollbar is visible here and
		// on the music tab.
		panelHome.SetActive (true);
		panelMusic.SetActive (false);
		panelSetting.SetActive (false);
		stickySong.SetActive (true);
		scrollbar.gameObject.SetActive (true);

		RectTransform homeRect = panelHome.GetComponent<RectTransform> ();
		RectTransform stickyRect = stickySong.GetComponent<RectTransform> ();
		// Sets the home panel's top offset to the sticky bar's bottom offset (offsetMin.y), so the
		// list ends where the bar begins. showMusic sets the same offset to the bar's top offset
		// instead, so each tab leaves a different layout behind.
		homeRect.offsetMax = new Vector2 (homeRect.offsetMax.x, stickyRect.offsetMin.y);

		// Pressed on the chosen toggle and Normal on the other two; the same pattern repeats in
		// showMusic and showSetting, so adding a tab means adding a trigger to all three methods.
		Animator animHome = toggleHome.GetComponent<Animator> ();
		animHome.SetTrigger ("Pressed");

		Animator animMusic = toggleMusic.GetComponent<Animator> ();
		animMusic.SetTrigger ("Normal");

		Animator animSetting = toggleSetting.GetComponent<Animator> ();
		animSetting.SetTrigger ("Normal");

		// Reports the tab change to GameStats after the UI has switched.
		GameStats.showHome ();
	}

	/// <summary>
	/// Switches to the music tab, which lists only unlocked songs and hides the sticky bar.
	/// </summary>
	public void showMusic ()
	{
		if (panelMusic.activeSelf) {
			return;
		}

		// Narrows the shared list to unlocked songs; the next showHome or reinitAllSong restores
		// the full list.
		songs = helper.getUnlockSongs ();

		Animator animMusic = toggleMusic.GetComponent<Animator> ();
		animMusic.SetTrigger ("Pressed");

		Animator animHome = toggleHome.GetComponent<Animator> ();
		animHome.SetTrigger ("Normal");

		Animator animSetting = toggleSetting.GetComponent<Animator> ();
		animSetting.SetTrigger ("Normal");

		// Activates the home panel just long enough to set its top offset to the sticky bar's top
		// offset (offsetMax.y), then deactivates it a few lines below. The changed offset stays on
		// the panel while it is hidden.
		panelHome.SetActive (true);
		RectTransform homeRect = panelHome.GetComponent<RectTransform> ();
		RectTransform stickyRect = stickySong.GetComponent<RectTransform> ();
		homeRect.offsetMax = new Vector2 (homeRect.offsetMax.x, stickyRect.offsetMax.y);

		panelHome.SetActive (false);
		panelMusic.SetActive (true);
		panelSetting.SetActive (false);
		stickySong.SetActive (false);
		// The scrollbar stays visible for the music list, as on home.
		scrollbar.gameObject.SetActive (true);
		// Reports the music tab to GameStats once the panels are switched.
		GameStats.showMusic ();
	}

	/// <summary>
	/// Switches to settings. Unlike the other tabs it leaves songs unchanged and hides the
	/// scrollbar along with every list panel.
	/// </summary>
	public void showSetting ()
	{
		if (panelSetting.activeSelf) {
			return;
		}
		// show setting button

		Animator animSetting = toggleSetting.GetComponent<Animator> ();
		// Same trigger pattern as the other tabs: Pressed here, Normal on home and music.
		animSetting.SetTrigger ("Pressed");

		Animator animHome = toggleHome.GetComponent<Animator> ();
		animHome.SetTrigger ("Normal");

		Animator animMusic = toggleMusic.GetComponent<Animator> ();
		animMusic.SetTrigger ("Normal");

		// Only the settings panel remains active; the sticky bar and scrollbar are both hidden.
		panelHome.SetActive (false);
		panelMusic.SetActive (false);
		panelSetting.SetActive (true);
		stickySong.SetActive (false);
		scrollbar.gameObject.SetActive (false);

		// Reports the settings tab to GameStats after the switch.
		GameStats.showSettings ();
	}


	/// <summary>
	/// Handles the ads-removal purchase: hides the button first, then records the purchase in
	/// GameStats so Start hides it on later launches too.
	/// </summary>
	void receiveIAPRemoveAds ()
	{
		removeAds.gameObject.SetActive (false);
		GameStats.RemoveAds ();
	}


	/// <summary>
	/// Passes 20 to GameStats.setTotalDiamonds and then reads the total back, so the label shows
	/// the stored value rather than the literal 20.
	/// </summary>
	void receive20Diamonds ()
	{
		GameStats.setTotalDiamonds (20);
		// Appending an empty string converts the integer total to text for the label.
		diamonds.text = GameStats.getTotalDiamonds () + "";
	}

	/// <summary>
	/// Passes 1000 to GameStats.setTotalScore and shows the total read back afterwards.
	/// </summary>
	void receive1000Score ()
	{
		GameStats.setTotalScore (1000);
		score.text = GameStats.getTotalScore () + "";
	}

	/// <summary>
	/// Same as receive1000Score with 2000; the label again comes from getTotalScore, not from the
	/// argument.
	/// </summary>
	void receive2000Score ()
	{
		GameStats.setTotalScore (2000);
		score.text = GameStats.getTotalScore () + "";
	}

	/// <summary>
	/// Fires the SlideOut trigger on the notes animator; the transition it starts lives in the
	/// animator controller.
	/// </summary>
	public  void slideOutNotes ()
	{
		notesAnim.SetTrigger ("SlideOut");
	}

	/// <summary>
	/// Fires the SlideOut trigger on the diamonds animator.
	/// </summary>
	public void slideOutDiamond()
	{
		diamondsAnim.SetTrigger ("SlideOut");
	}

	/// <summary>
	/// Entry point for starting play; the loading work runs as a coroutine on this component, so it
	/// continues across frames.
	/// </summary>
	public  void startPlayScene ()
	{
		StartCoroutine (startGameScene ());
	}


	/// <summary>
	/// Loads PlayScene asynchronously and shows its progress as a filled circle and a percentage
	/// label, updating once per frame until the load completes.
	/// </summary>
	IEnumerator startGameScene ()
	{

		// WaitForSeconds uses scaled time, so with Time.timeScale at zero this wait never ends and
		// the scene load never starts.
		yield return new WaitForSeconds (0.1f);

		// LoadSceneAsync with only a scene name loads in single mode and activates the scene as
		// soon as it is ready.
		AsyncOperation async = SceneManager.LoadSceneAsync ("PlayScene");

		// The indicator may start hidden in the scene; it is activated before its children are
		// looked up.
		if (!progressBar.gameObject.activeSelf) {
			progressBar.gameObject.SetActive (true);
		}
		// Transform.Find accepts a slash-separated path, so Center/Progress means the Progress
		// child of the Center child of progressBar.
		Image circle = progressBar.Find ("Circle").GetComponent<Image> ();
		Text text = progressBar.Find ("Center/Progress").GetComponent<Text> ();
		// Loops until isDone, yielding one frame per pass so the circle and label update every
		// frame.
		while (!async.isDone) {
				// Dividing by 0.9 stretches the loading phase, which reports progress up to 0.9,
				// across the whole circle; Image.fillAmount is clamped to the 0 to 1 range, so
				// values above 0.9 still show a full circle. Example: progress 0.45 gives 0.5, a
				// half-filled circle.
				circle.fillAmount = (async.progress / 0.9f);
				Debug.Log (async.progress);
				// The cast truncates toward zero, so 0.999 shows as 99%; with progress 0.45 the
				// fill of 0.5 shows as 50%.
				text.text = ((int)(circle.fillAmount * 100)) + "%";
				yield return null;
			}

		// One last update after the loop; the text uses the fill from the final in-loop frame,
		// since the fill itself is not recomputed here.
		text.text = ((int)(circle.fillAmount * 100)) + "%";
	}

	/// <summary>
	/// Prepares the database before Awake reads it. Upgrades run first, and then a first run
	/// inserts the full seed list.
	/// </summary>
	private void initData ()
	{
		// Local reference because the helper field is assigned only after this method returns.
		DatabaseHelper helper = DatabaseHelper.getInstance ();
		// first time load data
		checkVersionAndUpdate ();
		// The version check runs before this branch. On a fresh install the stored version code is
		// 0, so checkVersionAndUpdate inserts no songs and this branch supplies the whole
		// catalogue.
		if (GameStats.isFirstTimeInit ()) {
			// fill data
			songs = getListSong1 ();
			// Inserts all entries returned by getListSong1, so the seed list's order and values
			// become the initial database contents.
			helper.insertListSongs (songs);
			// Reloads from the database so songs holds the stored rows rather than the in-memory
			// seed objects.
			songs = helper.getAllSongs ();
			// Flips the first-run flag in GameStats so the seed list is inserted only once.
			GameStats.toggleFirstTimeInit ();
		}
	}

	/// <summary>
	/// Brings an existing database up to the installed version by inserting the songs each newer
	/// version added, then stores the installed version code. Runs only on mobile platforms;
	/// elsewhere, neither the stored version code nor the song list changes here.
	/// </summary>
	void checkVersionAndUpdate() {
		if (Application.isMobilePlatform) {
			// The installed version code comes from AndroidUtils, and the last applied code from
			// GameStats; comparing the two decides whether any upgrade work runs.
			int version = AndroidUtils.GetVersionCode ();
			int currentVersion = GameStats.getCurrentVersionCode ();
			// Upgrade work runs only when the stored code is lower. A stored code of 0 skips every
			// branch below (first-run seeding covers that case) and only records the installed
			// code. Example: stored 16 and installed 19 runs the 15-16 branch (8 songs) and the
			// 17-18 branch (4 songs); the 19-20 branch needs an installed code above 19, so it is
			// skipped.
			if (currentVersion < version) {
				
				// update data
				// version 10 add 4 songs
				if (currentVersion != 0) {
					
					// Every branch from the stored version up to the one below the installed
					// version runs, so a user upgrading from 11 to 25 gets the songs of each branch
					// from 11-12 to 23-24. Stored codes of 31 and above match no branch and only
					// update the stored code.
					if( currentVersion <= 10) {
						

						// The oldest branch has no lower bound on the installed code, because
						// reaching here already means the installed code exceeds a stored code of
						// 10 or less.
						List<SongInfo> lst = new List<SongInfo> ();
						lst.Add (new SongInfo (1, "Beauty Piano", SongInfo.TYPE_SCORE, 0, 0, true, 249, 0, string.Empty, 8f, 0f, URL_SONG + "s0hPk2CupK62&command=download_mp3", string.Empty, true, 9f));
						lst.Add (new SongInfo (1, "Feel Good Day", SongInfo.TYPE_SCORE, 0, 0, true, 390, 0, string.Empty, 11.5f, 0.7f, URL_SONG + "s0Aca3gW8hwR&command=download_mp3", string.Empty, true, 1f));
						lst.Add (new SongInfo (1, "Summit", SongInfo.TYPE_DIAMOND, 10, 0, false, 400, 0, string.Empty, 8.5f, 0.5f, URL_SONG + "s0ReSFMdrueV&command=download_mp3", string.Empty, true, 1.5f));
						lst.Add (new SongInfo (1, "Time To Grow", SongInfo.TYPE_SCORE, 4000, 0, false, 350, 0, string.Empty, 7.5f, 0.5f, URL_SONG + "s0OEqbNTQFvY&command=download_mp3", string.Empty, true, 3f));
						// add song
						DatabaseHelper.getInstance ().insertListSongs (lst);
						// Each branch that inserts songs also opens the changelog dialog;
						// activating it again in a later branch changes nothing.
						dialogChangelog.SetActive (true);
					}
					// Each later branch pairs an upper bound on the stored code with a lower bound
					// on the installed code, so a branch runs only when the upgrade crosses its
					// version range.
					if (currentVersion <= 12 && version > 11) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Gentle Love", SongInfo.TYPE_SCORE, 4000, 0, false, 340, 0, string.Empty, 9f, 0f, URL_SONG + "s0fjxGmRkKyd&command=download_mp3", string.Empty, true, 9f));
						lst.Add (new SongInfo (1, "In Love", SongInfo.TYPE_DIAMOND, 10, 0, false, 300, 0, string.Empty, 8f, 0f, URL_SONG + "s0WlPt2h8I5z&command=download_mp3", string.Empty, true, 3f));
						lst.Add (new SongInfo (1, "The Autumn", SongInfo.TYPE_SCORE, 0, 0, true, 426, 0, string.Empty, 10.5f, 0f, URL_SONG + "s0gyfdOQBMKS&command=download_mp3", string.Empty, true, 4f));
						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// This branch and the 29-30 branch insert nothing and only open the changelog.
					if (currentVersion <= 14 && version > 13) {
						dialogChangelog.SetActive (true);
					}
					// Entries here use the shared address constants, unlike the two earlier
					// branches, which build addresses from URL_SONG plus a query.
					if (currentVersion <= 16 && version > 15) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Love", SongInfo.TYPE_SCORE, 4000, 0, true, 515, 0, string.Empty, 11f, 0.8f, URL_SONG70, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Happy Fun", SongInfo.TYPE_SCORE, 4000, 0, true, 340, 0, string.Empty, 12f, 0.7f, URL_SONG8, string.Empty, true, 4f ));
						lst.Add (new SongInfo (1, "Fly With Me", SongInfo.TYPE_SCORE, 4000, 0, true, 450, 0, string.Empty, 11f, 0.7f, URL_SONG25, string.Empty, true, 6f ));
						lst.Add (new SongInfo (1, "Inspiring Piano", SongInfo.TYPE_SCORE, 4000, 0, true, 370, 0, string.Empty, 9f, 0.5f, URL_SONG79, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Classic Guitar", SongInfo.TYPE_SCORE, 4000, 0, false, 410, 0, string.Empty, 10.5f, 0.6f, URL_SONG78, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Hopeful Piano", SongInfo.TYPE_SCORE, 4000, 0, false, 480, 0, string.Empty, 8f, 0.7f, URL_SONG72, string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Memory Lane", SongInfo.TYPE_SCORE, 4000, 0, false, 540, 0, string.Empty, 10f, 0.6f, URL_SONG80, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Love Myself", SongInfo.TYPE_DIAMOND, 10, 0, false, 420, 0, string.Empty, 10f, 0.9f, URL_SONG51, string.Empty, true, 3f ));
						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// Adds four songs when the upgrade crosses codes 17-18.
					if (currentVersion <= 18 && version > 17) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Attention", SongInfo.TYPE_SCORE, 0, 0, true, 140, 0, string.Empty, 10f, 0f, URL_SONG97, string.Empty, true, 3f));
						lst.Add (new SongInfo (1, "Life Begin", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 9f, 0.6f, URL_SONG60, string.Empty, true, 3f));
						lst.Add (new SongInfo (1, "Flying To Sydney", SongInfo.TYPE_SCORE, 4000, 0, false, 350, 0, string.Empty, 10f, 0.5f, URL_SONG52, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Strawberry Cupcakes", SongInfo.TYPE_SCORE, 4000, 0, false, 340, 0, string.Empty, 11f, 0.5f, URL_SONG61, string.Empty, true, 3f ));
						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// Adds four songs when the upgrade crosses codes 19-20, including one with an
					// 8000 value in the fourth argument.
					if (currentVersion <= 20 && version > 19) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Spring Sonata", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 8f, 0.5f, URL_SONG47, string.Empty, true, 5f ));
						lst.Add (new SongInfo (1, "Happy Piano", SongInfo.TYPE_SCORE, 4000, 0, false, 190, 0, string.Empty, 11f, 0.1f,  URL_SONG100, string.Empty, true, 6f));
						lst.Add (new SongInfo (1, "Rush Columnals", SongInfo.TYPE_SCORE, 4000, 0, false, 240, 0, string.Empty, 10f, 0.1f, URL_SONG83, string.Empty, true, 5f ));
						lst.Add (new SongInfo (1, "Despacito", SongInfo.TYPE_SCORE , 8000, 0, false, 590, 0, string.Empty, 11f, 0.2f, URL_DESPACITO, string.Empty, true, 5f));
						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// Adds six songs when the upgrade crosses codes 21-22.
					if (currentVersion <= 22 && version > 21) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Faded", SongInfo.TYPE_SCORE, 0, 0, true, 350, 0, string.Empty, 8f, 0.5f, URL_FADED, string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Rather Be", SongInfo.TYPE_SCORE, 4000, 0, false, 540, 0, string.Empty, 9f, 0.5f, URL_RATHER_BE, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Wedding Piano", SongInfo.TYPE_SCORE, 4000, 0, false, 330, 0, string.Empty, 8f, 0.5f, URL_WEDDING_PIANO, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Believe In Happiness", SongInfo.TYPE_DIAMOND , 10, 0, false, 490, 0, string.Empty, 10f, 0.1f, URL_BELIEVE, string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Akua Hoshi No Omoide", SongInfo.TYPE_SCORE, 4000, 0, false, 90, 0, string.Empty, 8f, 0.2f, URL_AKUA, string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "A Little Happiness", SongInfo.TYPE_SCORE , 4000, 0, false, 340, 0, string.Empty, 11f, 0.1f, URL_LITTLE, string.Empty, true, 2f ));
						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// Adds six songs when the upgrade crosses codes 23-24.
					if (currentVersion <= 24 && version > 23) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Piano Inspirational", SongInfo.TYPE_SCORE, 0, 0, true, 460, 0, string.Empty, 11.5f, 1f, URL_PIANO_IN, string.Empty, true, 6f ));
						lst.Add (new SongInfo (1, "River", SongInfo.TYPE_SCORE, 5000, 0, false, 270, 0, string.Empty, 9f, 0.4f, URL_RIVER, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Alone", SongInfo.TYPE_SCORE, 5000, 0, false, 500, 0, string.Empty, 9f, 0.5f, URL_ALONE , string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Funny", SongInfo.TYPE_SCORE, 6000, 0, false, 290, 0, string.Empty, 9.5f, 0.2f, URL_FUNNY , string.Empty, true, 4f ));
						lst.Add (new SongInfo (1, "Sunny Day", SongInfo.TYPE_SCORE, 4000, 0, false, 310, 0, string.Empty, 10f, 0.2f, URL_SUNNY , string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Peaceful", SongInfo.TYPE_SCORE, 4000, 0, false, 480, 0, string.Empty, 10.5f, 0.9f, URL_PEACEFUL , string.Empty, true, 5f ));

						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// Largest branch, adding eleven songs when the upgrade crosses codes 25-26.
					if (currentVersion <= 26 && version > 25) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Bright And Happy", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 11f, 0.8f, URL_HAPPY , string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Morning In Paris", SongInfo.TYPE_SCORE, 0, 0, true, 280, 0, string.Empty, 11f, 0.2f, URL_MORNING, string.Empty, true, 5f ));
						lst.Add (new SongInfo (1, "Let It Snow", SongInfo.TYPE_SCORE, 0, 0, true, 260, 0, string.Empty, 10f, 0.8f, URL_LET_IT_SNOW, string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Carol The Bell", SongInfo.TYPE_SCORE, 0, 0, true, 480, 0, string.Empty, 8.5f, 0.8f, URL_CAROL, string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Let It Go", SongInfo.TYPE_SCORE , 6000, 0, false, 515, 0, string.Empty, 9f, 0.7f, URL_LET_IT_GO , string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Last Christmas", SongInfo.TYPE_SCORE, 6000, 0, false, 410, 0, string.Empty, 9f, 1f, URL_LAST , string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Santa Clause Is Coming To Town", SongInfo.TYPE_SCORE , 6000, 0, false, 380, 0, string.Empty, 11f, 0.9f, URL_SANTA , string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Old Love", SongInfo.TYPE_SCORE , 5000, 0, false, 520, 0, string.Empty, 7.2f, 0.1f, URL_OLD_LOVE , string.Empty, true, 4f ));
						lst.Add (new SongInfo (1, "Be Happy", SongInfo.TYPE_SCORE , 5000, 0, false, 480, 0, string.Empty, 11f, 0.9f, URL_HAPPY_MOOD , string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Laputa Castle", SongInfo.TYPE_SCORE , 4000, 0, false, 290, 0, string.Empty, 7f, 0.8f, URL_CASTLE , string.Empty, true, 2f ));
						lst.Add (new SongInfo (1, "Numb", SongInfo.TYPE_SCORE , 5000, 0, false, 520, 0, string.Empty, 8f, 0.6f, URL_NUMB , string.Empty, true, 7f ));

						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// Adds seven songs when the upgrade crosses codes 27-28.
					if (currentVersion <= 28 && version > 27) {
						List<SongInfo> lst = new List<SongInfo> ();
						// add song
						lst.Add (new SongInfo (1, "Christmas", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 11f, 1.2f, URL_CHRISTMAS , string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Lots Of Fun", SongInfo.TYPE_SCORE, 5000, 0, false, 470, 0, string.Empty, 10f, 1f, URL_LOTS , string.Empty, true, 4f ));
						lst.Add (new SongInfo (1, "New Year", SongInfo.TYPE_SCORE, 5000, 0, false, 310, 0, string.Empty, 10.7f, 0.9f, URL_NEW_YEAR, string.Empty, true, 4f ));
						// Values here do not always match the seed list: Feliz Navidad gets 5000
						// and false here but 0 and true in getListSong1, so an upgraded install
						// and a fresh install can store different values for the same song.
						lst.Add (new SongInfo (1, "Feliz Navidad", SongInfo.TYPE_SCORE, 5000, 0, false, 430, 0, string.Empty, 9f, 0.8f, URL_FELIZ , string.Empty, true, 5f ));
						lst.Add (new SongInfo (1, "Mary's Boy Child", SongInfo.TYPE_SCORE , 5000, 0, false, 330, 0, string.Empty, 7.5f, 0.4f, URL_MARY , string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "Twelve Day Of Christmas", SongInfo.TYPE_SCORE , 5000, 0, false, 380, 0, string.Empty, 8.5f, 0.8f, URL_TWELVE , string.Empty, true, 3f ));
						lst.Add (new SongInfo (1, "New Year Mood", SongInfo.TYPE_SCORE , 5000, 0, false, 450, 0, string.Empty, 9.6f, 1f, URL_NEW_YEAR_MOOD , string.Empty, true, 3f ));
						DatabaseHelper.getInstance ().insertListSongs (lst);
						dialogChangelog.SetActive (true);
					}
					// The last branch with a matching range; it inserts nothing and only opens the
					// changelog.
					if (currentVersion <= 30 && version > 29) {
						dialogChangelog.SetActive (true);
					}	
				}
				// Stored after every branch has run, including when the stored code was 0, so the
				// same upgrade never repeats on the next launch.
				GameStats.setCurrentVersionCode (version);
			}
		}
	}

	/// <summary>
	/// Builds the full first-run catalogue of 84 entries. Every entry uses id 1 and the 15-argument
	/// constructor, and list order is the insertion order used by initData.
	/// </summary>
	public static List<SongInfo> getListSong1()
	{
		List<SongInfo> lst = new List<SongInfo> ();

		// The only entry with an empty address; it puts a path string in the slot that every other
		// entry leaves empty, and passes false where every other entry passes true.
		lst.Add (new SongInfo (1, "First Snow", SongInfo.TYPE_SCORE, 0, 0, true, 327, 0, string.Empty, 8f, 0.5f, string.Empty,"AudioClips/Firstsnow", false, 2.5f ));
		// From here each entry passes an address constant and an empty path string, followed by
		// true.
		lst.Add (new SongInfo (1, "Nang Am Xa Dan", SongInfo.TYPE_SCORE, 0, 0, true, 313, 0, string.Empty, 9f, 0.4f, URL_XA , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Jingle Bell", SongInfo.TYPE_SCORE, 0, 0, true, 379, 0, string.Empty, 10f, 1.1f, URL_JINGLE_BELL , string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "We Wish You A Merry Christmas", SongInfo.TYPE_SCORE , 0, 0, true, 249, 0, string.Empty, 10.5f, 0.4f, URL_WE_WISH , string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "Beauty Piano", SongInfo.TYPE_SCORE, 0, 0, true, 249, 0, string.Empty, 8f, 0f, URL_BEAUTY , string.Empty, true, 9f ));
		lst.Add (new SongInfo (1, "The Autumn", SongInfo.TYPE_SCORE, 0, 0, true, 426, 0, string.Empty, 10.5f, 0f, URL_AUTUMN , string.Empty, true, 4f ));
		lst.Add (new SongInfo (1, "Whistle", SongInfo.TYPE_SCORE, 0, 0, true, 300, 0, string.Empty, 11f, 0f, URL_WHISTLE , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Soledad", SongInfo.TYPE_SCORE, 0, 0, true, 300, 0, string.Empty, 9f, 0f, URL_SOLEDAD , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Someone is leaving", SongInfo.TYPE_SCORE, 0, 0, true, 1000, 0, string.Empty, 9f, 0.4f, URL_SOMEONE , string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "Mr Bean", SongInfo.TYPE_SCORE, 0, 0, true, 350, 0, string.Empty, 12f, 0.7f, URL_MR_PIANO , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Clear Day", SongInfo.TYPE_SCORE, 0, 0, true, 285, 0, string.Empty, 10f, 0.4f, URL_CLEAR , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Christmas Now", SongInfo.TYPE_SCORE, 0, 0, true, 235, 0, string.Empty, 8f, 0.5f, URL_CHRISTMAS_NOW , string.Empty, true, 2f ));
		// The first 28 entries, through Mary's Boy Child, pass true in the sixth argument, even
		// the ones with a 4000 value before it; every entry from Let It Go on passes false.
		lst.Add (new SongInfo (1, "Love", SongInfo.TYPE_SCORE, 4000, 0, true, 515, 0, string.Empty, 11f, 0.8f, URL_SONG70 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Happy Fun", SongInfo.TYPE_SCORE, 4000, 0, true, 340, 0, string.Empty, 12f, 0.7f, URL_SONG8 , string.Empty, true, 4f ));
		lst.Add (new SongInfo (1, "Fly With Me", SongInfo.TYPE_SCORE, 4000, 0, true, 450, 0, string.Empty, 11f, 0.7f, URL_SONG25 , string.Empty, true, 6f ));
		lst.Add (new SongInfo (1, "Inspiring Piano", SongInfo.TYPE_SCORE, 4000, 0, true, 370, 0, string.Empty, 9f, 0.5f, URL_SONG79 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Attention", SongInfo.TYPE_SCORE, 0, 0, true, 140, 0, string.Empty, 10f, 0f, URL_SONG97 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Life Begin", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 9f, 0.6f, URL_SONG60 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Spring Sonata", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 8f, 0.5f, URL_SONG47 , string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "Faded", SongInfo.TYPE_SCORE, 0, 0, true, 350, 0, string.Empty, 8f, 0.5f, URL_FADED , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Piano Inspirational", SongInfo.TYPE_SCORE, 0, 0, true, 460, 0, string.Empty, 11.5f, 1f, URL_PIANO_IN , string.Empty, true, 6f ));
		lst.Add (new SongInfo (1, "Bright And Happy", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 11f, 0.8f, URL_HAPPY , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Morning In Paris", SongInfo.TYPE_SCORE, 0, 0, true, 280, 0, string.Empty, 11f, 0.2f, URL_MORNING, string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "Let It Snow", SongInfo.TYPE_SCORE, 0, 0, true, 260, 0, string.Empty, 10f, 0.8f, URL_LET_IT_SNOW, string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Carol The Bell", SongInfo.TYPE_SCORE, 0, 0, true, 480, 0, string.Empty, 8.5f, 0.8f, URL_CAROL, string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Christmas", SongInfo.TYPE_SCORE, 0, 0, true, 310, 0, string.Empty, 11f, 1.2f, URL_CHRISTMAS , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Feliz Navidad", SongInfo.TYPE_SCORE, 0, 0, true, 430, 0, string.Empty, 9f, 0.8f, URL_FELIZ , string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "Mary's Boy Child", SongInfo.TYPE_SCORE , 0, 0, true, 330, 0, string.Empty, 7.5f, 0.4f, URL_MARY , string.Empty, true, 3f ));
		// From this entry to the end of the list, every song passes false in the sixth argument.
		lst.Add (new SongInfo (1, "Let It Go", SongInfo.TYPE_SCORE , 6000, 0, false, 515, 0, string.Empty, 9f, 0.7f, URL_LET_IT_GO , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Last Christmas", SongInfo.TYPE_SCORE, 6000, 0, false, 410, 0, string.Empty, 9f, 1f, URL_LAST , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Santa Clause Is Coming To Town", SongInfo.TYPE_SCORE , 6000, 0, false, 380, 0, string.Empty, 11f, 0.9f, URL_SANTA , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Old Love", SongInfo.TYPE_SCORE , 5000, 0, false, 520, 0, string.Empty, 7.2f, 0.1f, URL_OLD_LOVE , string.Empty, true, 4f ));
		lst.Add (new SongInfo (1, "Be Happy", SongInfo.TYPE_SCORE , 5000, 0, false, 480, 0, string.Empty, 11f, 0.9f, URL_HAPPY_MOOD , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Laputa Castle", SongInfo.TYPE_SCORE , 4000, 0, false, 290, 0, string.Empty, 7f, 0.8f, URL_CASTLE , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Numb", SongInfo.TYPE_SCORE , 5000, 0, false, 520, 0, string.Empty, 8f, 0.6f, URL_NUMB , string.Empty, true, 7f ));
		lst.Add (new SongInfo (1, "Lots Of Fun", SongInfo.TYPE_SCORE, 5000, 0, false, 470, 0, string.Empty, 10f, 1f, URL_LOTS , string.Empty, true, 4f ));
		lst.Add (new SongInfo (1, "New Year", SongInfo.TYPE_SCORE, 5000, 0, false, 310, 0, string.Empty, 10.7f, 0.9f, URL_NEW_YEAR, string.Empty, true, 4f ));
		lst.Add (new SongInfo (1, "Twelve Day Of Christmas", SongInfo.TYPE_SCORE , 5000, 0, false, 380, 0, string.Empty, 8.5f, 0.8f, URL_TWELVE , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "New Year Mood", SongInfo.TYPE_SCORE , 5000, 0, false, 450, 0, string.Empty, 9.6f, 1f, URL_NEW_YEAR_MOOD , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Happy Piano", SongInfo.TYPE_SCORE, 4000, 0, false, 190, 0, string.Empty, 11f, 0.1f, URL_SONG100, string.Empty, true, 5f));
		lst.Add (new SongInfo (1, "Rush Columnals", SongInfo.TYPE_SCORE, 4000, 0, false, 240, 0, string.Empty, 10f, 0.1f, URL_SONG83 , string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "Despacito", SongInfo.TYPE_SCORE, 8000, 0, false, 590, 0, string.Empty, 11f, 0.2f, URL_DESPACITO , string.Empty, true, 5f ));
		lst.Add (new SongInfo (1, "Feel Good Day", SongInfo.TYPE_SCORE, 4000, 0, false, 390, 0, string.Empty, 11.5f, 0.7f, URL_SONG11 , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Love Is Blue", SongInfo.TYPE_SCORE, 4000, 0, false, 297, 0, string.Empty, 10f, 0.4f, URL_SONG15 , string.Empty, true, 1f ));
		lst.Add (new SongInfo (1, "Right Here Waiting For You", SongInfo.TYPE_SCORE , 4000, 0, false, 266, 0, string.Empty, 9f, 0.4f, URL_SONG24 , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Caravan Of Life", SongInfo.TYPE_SCORE , 4000, 0, false, 235, 0, string.Empty, 8.5f, 0.2f, URL_SONG39 , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Flying To Sydney", SongInfo.TYPE_SCORE, 4000, 0, false, 350, 0, string.Empty, 10f, 0.5f, URL_SONG52 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Strawberry Cupcakes", SongInfo.TYPE_SCORE, 4000, 0, false, 340, 0, string.Empty, 11f, 0.5f, URL_SONG61 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Classic Guitar", SongInfo.TYPE_SCORE, 4000, 0, false, 410, 0, string.Empty, 10.5f, 0.6f, URL_SONG78 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Hopeful Piano", SongInfo.TYPE_SCORE, 4000, 0, false, 480, 0, string.Empty, 8f, 0.7f, URL_SONG72 , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Memory Lane", SongInfo.TYPE_SCORE, 4000, 0, false, 540, 0, string.Empty, 10f, 0.6f, URL_SONG80 , string.Empty, true, 3f ));
		// Every TYPE_DIAMOND entry in this list passes 10 as the fourth argument, while TYPE_SCORE
		// entries use 0 or values from 4000 to 8000.
		lst.Add (new SongInfo (1, "Love Myself", SongInfo.TYPE_DIAMOND, 10, 0, false, 420, 0, string.Empty, 10f, 0.9f, URL_SONG51 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "The Positive", SongInfo.TYPE_SCORE, 4000, 0, false, 375, 0, string.Empty, 9f, 0.4f, URL_POSITIVE , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Little Idea", SongInfo.TYPE_SCORE, 4000, 0, false, 340, 0, string.Empty, 9f, 0.2f, URL_LITTLE_IDEA , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "The Joy", SongInfo.TYPE_SCORE, 4000, 0, false, 265, 0, string.Empty, 9f, 0.4f, URL_THE_JOY , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Buddy", SongInfo.TYPE_SCORE, 4000, 0, false, 368, 0, string.Empty, 9f, 0f, URL_BUDDY , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Love Story", SongInfo.TYPE_SCORE, 4000, 0, false, 403, 0, string.Empty, 7.5f, 0.4f, URL_LOVE , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Fur Elise", SongInfo.TYPE_SCORE, 4000, 0, false, 290, 0, string.Empty, 10f, 0.4f, URL_FUR , string.Empty, true, 9f ));
		lst.Add (new SongInfo (1, "Silent Wind", SongInfo.TYPE_SCORE, 4000, 0, false, 281, 0, string.Empty, 8f, 0.4f, URL_SILENT , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Happy Everyday", SongInfo.TYPE_SCORE, 4000, 0, false, 279, 0, string.Empty, 9.5f, 0.4f, URL_HAPPY_EVERYDAY , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Winter Holiday", SongInfo.TYPE_SCORE, 4000, 0, false, 290, 0, string.Empty, 9f, 0.4f, URL_WINTER , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "A New Beginning", SongInfo.TYPE_SCORE, 4000, 0, false, 265, 0, string.Empty, 9f, 0.4f, URL_NEW_BEGINNING , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "River Flows In You", SongInfo.TYPE_SCORE, 4000, 0, false, 300, 0, string.Empty, 9.6f, 0.2f, URL_SONG32 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "My Heart Will Go On", SongInfo.TYPE_SCORE, 4000, 0, false, 331, 0, string.Empty, 9f, 0.1f, URL_SONG33 , string.Empty, true, 3f ));
		// Kiss The Rain, A Time For Us, Summit, In Love and Believe In Happiness are the other
		// TYPE_DIAMOND entries, each again with 10.
		lst.Add (new SongInfo (1, "Kiss The Rain", SongInfo.TYPE_DIAMOND, 10, 0, false, 299, 0, string.Empty, 7f, 0.4f, URL_SONG34 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "A Time For Us", SongInfo.TYPE_DIAMOND, 10, 0, false, 450, 0, string.Empty, 9f, 3f, URL_SONG3 , string.Empty, true, 6f ));
		lst.Add (new SongInfo (1, "Summit", SongInfo.TYPE_DIAMOND, 10, 0, false, 400, 0, string.Empty, 8.5f, 0.5f, URL_SUMMIT , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Time To Grow", SongInfo.TYPE_SCORE, 4000, 0, false, 350, 0, string.Empty, 7.5f, 0.5f, URL_TIME_TO_GROW , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "In Love", SongInfo.TYPE_DIAMOND, 10, 0, false, 300, 0, string.Empty, 8f, 0f, URL_IN_LOVE , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Gentle Love", SongInfo.TYPE_SCORE, 4000, 0, false, 340, 0, string.Empty, 9f, 0f, URL_GENTLE_LOVE , string.Empty, true, 9f ));
		lst.Add (new SongInfo (1, "The Christmas", SongInfo.TYPE_SCORE, 4000, 0, false, 274, 0, string.Empty, 9f, 0.4f, URL_THE_CHRISTMAS , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Funny Winter Holiday", SongInfo.TYPE_SCORE, 4000, 0, false, 420, 0, string.Empty, 8.5f, 0.5f, URL_SONG86 , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Aspiring Piano", SongInfo.TYPE_SCORE, 4000, 0, false, 504, 0, string.Empty, 9f, 0.4f, URL_ASPIRING , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Rather Be", SongInfo.TYPE_SCORE, 4000, 0, false, 540, 0, string.Empty, 9f, 0.5f, URL_RATHER_BE , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Wedding Piano", SongInfo.TYPE_SCORE, 4000, 0, false, 330, 0, string.Empty, 8f, 0.5f, URL_WEDDING_PIANO , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Believe In Happiness", SongInfo.TYPE_DIAMOND, 10, 0, false, 490, 0, string.Empty, 10f, 0.1f, URL_BELIEVE , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Akua Hoshi No Omoide", SongInfo.TYPE_SCORE, 4000, 0, false, 90, 0, string.Empty, 8f, 0.2f, URL_AKUA , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "A Little Happiness", SongInfo.TYPE_SCORE, 4000, 0, false, 340, 0, string.Empty, 11f, 0.1f, URL_LITTLE , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Spectre", SongInfo.TYPE_SCORE, 4000, 0, false, 370, 0, string.Empty, 11f, 0f, URL_SPECTRE , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "River", SongInfo.TYPE_SCORE, 5000, 0, false, 270, 0, string.Empty, 9f, 0.4f, URL_RIVER , string.Empty, true, 3f ));
		lst.Add (new SongInfo (1, "Alone", SongInfo.TYPE_SCORE, 5000, 0, false, 500, 0, string.Empty, 9f, 0.5f, URL_ALONE , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Funny", SongInfo.TYPE_SCORE, 6000, 0, false, 290, 0, string.Empty, 9.5f, 0.2f, URL_FUNNY , string.Empty, true, 4f ));
		lst.Add (new SongInfo (1, "Sunny Day", SongInfo.TYPE_SCORE, 4000, 0, false, 310, 0, string.Empty, 10f, 0.2f, URL_SUNNY , string.Empty, true, 2f ));
		lst.Add (new SongInfo (1, "Peaceful", SongInfo.TYPE_SCORE, 4000, 0, false, 480, 0, string.Empty, 10.5f, 0.9f, URL_PEACEFUL , string.Empty, true, 5f ));

		// Returned as a new list on every call; initData inserts it and then reads the stored copy
		// back.
		return lst;
	}


	/// <summary>
	/// Builds a second catalogue of 126 entries with the 10-argument constructor, pairing each song
	/// with an element of a freshly created SongData's data array. Indexing past that array's
	/// length throws.
	/// </summary>
	public static List<SongInfo> getListSong()
	{
		// A new SongData is created on every call, and its data array is indexed by hard-coded
		// positions below.
		SongData songData = new SongData ();
		List<SongInfo> lst = new List<SongInfo> ();

		// For most entries the data index is the id minus one: id 1 uses data[0] and id 30 uses
		// data[29]. Entries reusing id 19 and entries with ids 86 to 91 do not follow this.
		lst.Add (new SongInfo (1, "Jingle Bell", SongInfo.TYPE_SCORE, 0, songData.data [0], 0, true, 207, 0, string.Empty ));
		lst.Add (new SongInfo (2, "Little Star", SongInfo.TYPE_SCORE, 0, songData.data [1], 0, true, 167, 0, string.Empty ));
		lst.Add (new SongInfo (3, "Canon", SongInfo.TYPE_SCORE, 0, songData.data [2], 0, true, 228, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Happy New Year", SongInfo.TYPE_SCORE, 2500, songData.data [18], 0, true, 172, 0, string.Empty ));
		lst.Add (new SongInfo (20, "Happy Birthday", SongInfo.TYPE_SCORE, 2500, songData.data [19], 0, true, 221, 0, string.Empty ));
		lst.Add (new SongInfo (21, "Wish You A Merry Christmas", SongInfo.TYPE_SCORE, 2500, songData.data [20], 0, true, 370, 0, string.Empty ));
		lst.Add (new SongInfo (22, "Take Me To Your Heart", SongInfo.TYPE_SCORE, 2500, songData.data [21], 0, true, 332, 0, string.Empty ));
		lst.Add (new SongInfo (72, "Betrayal", SongInfo.TYPE_SCORE, 1000, songData.data [71], 0, true, 460, 0, string.Empty ));
		lst.Add (new SongInfo (77, "The Show", SongInfo.TYPE_SCORE, 1000, songData.data [76], 0, true, 291, 0, string.Empty ));
		// The first 46 entries, through Forever And Young, pass true in the seventh argument; from
		// Harry Porter on, every entry passes false.
		lst.Add (new SongInfo (5, "See You Again", SongInfo.TYPE_SCORE, 0, songData.data [4], 0, true, 342, 0, string.Empty ));
		lst.Add (new SongInfo (6, "My Heart Will Go On", SongInfo.TYPE_SCORE, 0, songData.data [5], 0, true, 321, 0, string.Empty ));
		lst.Add (new SongInfo (7, "Yesterday Once More", SongInfo.TYPE_SCORE, 0, songData.data [6], 0, true, 356, 0, string.Empty ));
		lst.Add (new SongInfo (9, "A Thousand Year", SongInfo.TYPE_SCORE, 0, songData.data [8], 0, true, 436, 0, string.Empty ));
		lst.Add (new SongInfo (30, "Fur Elise", SongInfo.TYPE_SCORE, 2500, songData.data [29], 0, true, 343, 0, string.Empty ));
		lst.Add (new SongInfo (31, "Can Can", SongInfo.TYPE_SCORE, 2500, songData.data [30], 0, true, 197, 0, string.Empty ));
		lst.Add (new SongInfo (34, "Bluestone Alley", SongInfo.TYPE_SCORE, 2500, songData.data [33], 0, true, 342, 0, string.Empty ));
		lst.Add (new SongInfo (27, "Hotel California", SongInfo.TYPE_SCORE, 2500, songData.data [26], 0, true, 552, 0, string.Empty ));
		lst.Add (new SongInfo (28, "Because I Love You", SongInfo.TYPE_SCORE, 2500, songData.data [27], 0, true, 321, 0, string.Empty ));
		lst.Add (new SongInfo (24, "Right Here Waiting For You", SongInfo.TYPE_SCORE, 2500, songData.data [23], 0, true, 375, 0, string.Empty ));
		lst.Add (new SongInfo (25, "Auld Lang Syne", SongInfo.TYPE_SCORE, 2500, songData.data [24], 0, true, 196, 0, string.Empty ));
		lst.Add (new SongInfo (39, "Two Tiger", SongInfo.TYPE_SCORE, 2500, songData.data [38], 0, true, 172, 0, string.Empty ));
		lst.Add (new SongInfo (40, "Let It Be", SongInfo.TYPE_SCORE, 2500, songData.data [39], 0, true, 312, 0, string.Empty ));
		// Several titles appear twice with the same data index but different ids and values, such
		// as G Minor Bach here with id 19 and again with id 43.
		lst.Add (new SongInfo (19, "G Minor Bach", SongInfo.TYPE_SCORE, 2500, songData.data [42], 0, true, 451, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Kiss The Rain", SongInfo.TYPE_SCORE, 2500, songData.data [58], 0, true, 496, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Proud Of You", SongInfo.TYPE_SCORE, 2500, songData.data [60], 0, true, 798, 0, string.Empty ));
		lst.Add (new SongInfo (19, "A Little Love", SongInfo.TYPE_SCORE, 2500, songData.data [62], 0, true, 538, 0, string.Empty ));
		lst.Add (new SongInfo (65, "That Is Love", SongInfo.TYPE_SCORE, 2000, songData.data [64], 0, true, 420, 0, string.Empty ));
		lst.Add (new SongInfo (67, "My Love", SongInfo.TYPE_SCORE, 2000, songData.data [66], 0, true, 528, 0, string.Empty ));
		// Titles with an apostrophe write it twice, so the string literal holds two apostrophe
		// characters, unlike the single apostrophe in getListSong1's Mary's Boy Child.
		lst.Add (new SongInfo (68, "Nothing''s Gonna Change My Love", SongInfo.TYPE_SCORE, 2000, songData.data [67], 0, true, 568, 0, string.Empty ));
		lst.Add (new SongInfo (70, "We Are The World", SongInfo.TYPE_SCORE, 2000, songData.data [69], 0, true, 690, 0, string.Empty ));
		lst.Add (new SongInfo (74, "I Want It That Way", SongInfo.TYPE_SCORE, 2000, songData.data [73], 0, true, 453, 0, string.Empty ));
		lst.Add (new SongInfo (73, "Caravan Of Life", SongInfo.TYPE_SCORE, 1000, songData.data [72], 0, true, 482, 0, string.Empty ));
		lst.Add (new SongInfo (66, "Shanghai Bund", SongInfo.TYPE_SCORE, 2000, songData.data [65], 0, true, 228, 0, string.Empty ));
		lst.Add (new SongInfo (19, "As Long As You Love Me", SongInfo.TYPE_SCORE, 2500, songData.data [86], 0, true, 531, 0, string.Empty ));
		lst.Add (new SongInfo (19, "The Walking Dead", SongInfo.TYPE_SCORE, 2500, songData.data [152], 0, true, 258, 0, string.Empty ));
		lst.Add (new SongInfo (19, "See You Again (Remix)", SongInfo.TYPE_SCORE, 2500, songData.data [153], 0, true, 597, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Pirate Of Carribean", SongInfo.TYPE_SCORE, 2500, songData.data [154], 0, true, 509, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Star Wars Imperial March", SongInfo.TYPE_SCORE, 2500, songData.data [155], 0, true, 623, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Game Of Thrones", SongInfo.TYPE_SCORE, 2500, songData.data [156], 0, true, 377, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Faded(Remix)", SongInfo.TYPE_SCORE, 2500, songData.data [157], 0, true, 601, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Alone", SongInfo.TYPE_SCORE, 2500, songData.data [158], 0, true, 499, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Turkish March", SongInfo.TYPE_SCORE, 2500, songData.data [118], 0, true, 358, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Super Mario", SongInfo.TYPE_SCORE, 2500, songData.data [160], 0, true, 400, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Jurassic Park 1", SongInfo.TYPE_SCORE, 2500, songData.data [161], 0, true, 704, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Jurassic Park 2", SongInfo.TYPE_SCORE, 2500, songData.data [162], 0, true, 669, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Forever And Young", SongInfo.TYPE_SCORE, 2500, songData.data [163], 0, true, 652, 0, string.Empty ));
		// From this entry to the end every song passes false in the seventh argument.
		lst.Add (new SongInfo (19, "Harry Porter", SongInfo.TYPE_SCORE, 2500, songData.data [159], 0, false, 276, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Yesterday", SongInfo.TYPE_SCORE, 1000, songData.data [101], 0, false, 367, 0, string.Empty ));
		lst.Add (new SongInfo (10, "Lemon Tree", SongInfo.TYPE_SCORE, 2000, songData.data [9], 0, false, 462, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Faded", SongInfo.TYPE_SCORE, 2000, songData.data [104], 0, false, 535, 0, string.Empty ));
		lst.Add (new SongInfo (11, "Until You", SongInfo.TYPE_SCORE, 2500, songData.data [10], 0, false, 522, 0, string.Empty ));
		lst.Add (new SongInfo (19, "We Don''t Talk Anymore", SongInfo.TYPE_SCORE, 2500, songData.data [102], 0, false, 476, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Rythym Of The Rain", SongInfo.TYPE_SCORE, 2500, songData.data [103], 0, false, 336, 0, string.Empty ));
		lst.Add (new SongInfo (19, "What Make You Beautiful", SongInfo.TYPE_SCORE, 2000, songData.data [105], 0, false, 364, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Sealed With The Kiss", SongInfo.TYPE_SCORE, 1000, songData.data [106], 0, false, 506, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Wake Me Up", SongInfo.TYPE_SCORE, 2000, songData.data [107], 0, false, 379, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Season In The Sun", SongInfo.TYPE_SCORE, 1000, songData.data [108], 0, false, 364, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Secret Of Garden", SongInfo.TYPE_SCORE, 1000, songData.data [109], 0, false, 358, 0, string.Empty ));
		lst.Add (new SongInfo (71, "Heal The World", SongInfo.TYPE_SCORE, 1000, songData.data [70], 0, false, 641, 0, string.Empty ));
		// TYPE_DIAMOND entries in this list mostly pass 10 as the fourth argument; I Want It That
		// Way (Remix) passes 30.
		lst.Add (new SongInfo (78, "The Day You Went Away", SongInfo.TYPE_DIAMOND, 10, songData.data [77], 0, false, 480, 0, string.Empty ));
		lst.Add (new SongInfo (79, "I am Yours", SongInfo.TYPE_SCORE, 1000, songData.data [78], 0, false, 733, 0, string.Empty ));
		lst.Add (new SongInfo (80, "Only Love", SongInfo.TYPE_SCORE, 2000, songData.data [79], 0, false, 478, 0, string.Empty ));
		lst.Add (new SongInfo (81, "Within You Remain", SongInfo.TYPE_SCORE, 2000, songData.data [80], 0, false, 645, 0, string.Empty ));
		lst.Add (new SongInfo (82, "Soledad", SongInfo.TYPE_SCORE, 2000, songData.data [81], 0, false, 442, 0, string.Empty ));
		lst.Add (new SongInfo (83, "Endless Love", SongInfo.TYPE_SCORE, 2000, songData.data [82], 0, false, 648, 0, string.Empty ));
		lst.Add (new SongInfo (84, "Say You Will", SongInfo.TYPE_SCORE, 2000, songData.data [83], 0, false, 381, 0, string.Empty ));
		lst.Add (new SongInfo (85, "Shanghai Bund (Remix)", SongInfo.TYPE_SCORE, 2000, songData.data [84], 0, false, 497, 0, string.Empty ));
		// A Time For Us is the one entry whose data index (3) is far from its id (86).
		lst.Add (new SongInfo (86, "A Time For Us", SongInfo.TYPE_SCORE, 2000, songData.data [3], 0, false, 381, 0, string.Empty ));
		lst.Add (new SongInfo (87, "Shape Of My Heart", SongInfo.TYPE_SCORE, 2000, songData.data [85], 0, false, 608, 0, string.Empty ));
		lst.Add (new SongInfo (88, "As Long As You Love Me", SongInfo.TYPE_SCORE, 2000, songData.data [86], 0, false, 531, 0, string.Empty ));
		lst.Add (new SongInfo (89, "Sweet Dream", SongInfo.TYPE_SCORE, 2000, songData.data [87], 0, false, 455, 0, string.Empty ));
		lst.Add (new SongInfo (90, "Lambada", SongInfo.TYPE_SCORE, 2000, songData.data [88], 0, false, 521, 0, string.Empty ));
		lst.Add (new SongInfo (91, "I Lay My Love On You", SongInfo.TYPE_SCORE, 2000, songData.data [89], 0, false, 445, 0, string.Empty ));
		// Second Kiss The Rain entry: same data[58] and length value as the id-19 entry earlier,
		// but with 2000 instead of 2500 and false instead of true.
		lst.Add (new SongInfo (59, "Kiss The Rain", SongInfo.TYPE_SCORE, 2000, songData.data [58], 0, false, 496, 0, string.Empty ));
		lst.Add (new SongInfo (60, "That''s Why You Go Away", SongInfo.TYPE_SCORE, 2000, songData.data [59], 0, false, 348, 0, string.Empty ));
		lst.Add (new SongInfo (61, "Proud Of You", SongInfo.TYPE_SCORE, 2000, songData.data [60], 0, false, 798, 0, string.Empty ));
		lst.Add (new SongInfo (62, "Love Paradise", SongInfo.TYPE_SCORE, 2000, songData.data [61], 0, false, 606, 0, string.Empty ));
		lst.Add (new SongInfo (63, "Little Love", SongInfo.TYPE_SCORE, 2000, songData.data [62], 0, false, 538, 0, string.Empty ));
		lst.Add (new SongInfo (64, "Baby", SongInfo.TYPE_SCORE, 2000, songData.data [63], 0, false, 558, 0, string.Empty ));
		lst.Add (new SongInfo (69, "25 Minute", SongInfo.TYPE_SCORE, 2000, songData.data [68], 0, false, 443, 0, string.Empty ));
		lst.Add (new SongInfo (75, "I Want It That Way (Remix)", SongInfo.TYPE_DIAMOND, 30, songData.data [74], 0, false, 522, 0, string.Empty ));
		lst.Add (new SongInfo (76, "Aloha", SongInfo.TYPE_SCORE, 2500, songData.data [75], 0, false, 561, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Killing Me Softly", SongInfo.TYPE_SCORE, 2500, songData.data [90], 0, false, 481, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Beo Dat May Troi", SongInfo.TYPE_SCORE, 2500, songData.data [91], 0, false, 219, 0, string.Empty ));
		lst.Add (new SongInfo (16, "Dance Of Firelies", SongInfo.TYPE_DIAMOND, 10, songData.data [15], 0, false, 279, 0, string.Empty ));
		lst.Add (new SongInfo (17, "Craving For The Spring Wind", SongInfo.TYPE_SCORE, 2000, songData.data [16], 0, false, 406, 0, string.Empty ));
		lst.Add (new SongInfo (18, "Korobeiniki", SongInfo.TYPE_DIAMOND, 10, songData.data [17], 0, false, 396, 0, string.Empty ));
		lst.Add (new SongInfo (12, "Carol Of The Bell", SongInfo.TYPE_SCORE, 2500, songData.data [11], 0, false, 253, 0, string.Empty ));
		lst.Add (new SongInfo (14, "Solfeggietto", SongInfo.TYPE_SCORE, 3000, songData.data [13], 0, false, 447, 0, string.Empty ));
		lst.Add (new SongInfo (8, "Show Me The Meaning", SongInfo.TYPE_SCORE, 2500, songData.data [7], 0, false, 436, 0, string.Empty ));
		lst.Add (new SongInfo (23, "Let Her Go", SongInfo.TYPE_DIAMOND, 10, songData.data [22], 0, false, 543, 0, string.Empty ));
		lst.Add (new SongInfo (29, "Sakura", SongInfo.TYPE_SCORE, 2500, songData.data [28], 0, false, 367, 0, string.Empty ));
		lst.Add (new SongInfo (33, "Dance Of Reed", SongInfo.TYPE_SCORE, 2500, songData.data [32], 0, false, 550, 0, string.Empty ));
		lst.Add (new SongInfo (35, "Habanera", SongInfo.TYPE_SCORE, 2500, songData.data [34], 0, false, 264, 0, string.Empty ));
		lst.Add (new SongInfo (36, "Moonlight Sonata", SongInfo.TYPE_SCORE, 2500, songData.data [35], 0, false, 570, 0, string.Empty ));
		lst.Add (new SongInfo (41, "Someone Like You", SongInfo.TYPE_SCORE, 2500, songData.data [40], 0, false, 682, 0, string.Empty ));
		lst.Add (new SongInfo (42, "Dolls and Bear Dancing", SongInfo.TYPE_SCORE, 2500, songData.data [41], 0, false, 329, 0, string.Empty ));
		lst.Add (new SongInfo (43, "G Minor Bach", SongInfo.TYPE_SCORE, 2500, songData.data [42], 0, false, 451, 0, string.Empty ));
		lst.Add (new SongInfo (44, "Minuet In G", SongInfo.TYPE_SCORE, 2500, songData.data [43], 0, false, 396, 0, string.Empty ));
		lst.Add (new SongInfo (46, "Blue Danube", SongInfo.TYPE_SCORE, 2500, songData.data [45], 0, false, 293, 0, string.Empty ));
		lst.Add (new SongInfo (47, "Gavotte", SongInfo.TYPE_SCORE, 2500, songData.data [46], 0, false, 317, 0, string.Empty ));
		// Habanera also appears with id 35 and data[34]; this entry uses a different data index,
		// data[47].
		lst.Add (new SongInfo (48, "Habanera", SongInfo.TYPE_SCORE, 2500, songData.data [47], 0, false, 264, 0, string.Empty ));
		lst.Add (new SongInfo (50, "Santa Lucia", SongInfo.TYPE_SCORE, 2500, songData.data [49], 0, false, 218, 0, string.Empty ));
		lst.Add (new SongInfo (51, "The Planet", SongInfo.TYPE_SCORE, 2500, songData.data [50], 0, false, 272, 0, string.Empty ));
		lst.Add (new SongInfo (52, "The Swan", SongInfo.TYPE_SCORE, 2500, songData.data [51], 0, false, 245, 0, string.Empty ));
		lst.Add (new SongInfo (15, "The First Noel", SongInfo.TYPE_SCORE, 4000, songData.data [14], 0, false, 319, 0, string.Empty ));
		lst.Add (new SongInfo (53, "Three Bears", SongInfo.TYPE_SCORE, 2500, songData.data [52], 0, false, 260, 0, string.Empty ));
		lst.Add (new SongInfo (54, "Wild Horse Man", SongInfo.TYPE_SCORE, 2500, songData.data [53], 0, false, 354, 0, string.Empty ));
		lst.Add (new SongInfo (55, "The Season Op 37", SongInfo.TYPE_SCORE, 2500, songData.data [54], 0, false, 385, 0, string.Empty ));
		lst.Add (new SongInfo (56, "Ruin Of Athen", SongInfo.TYPE_SCORE, 2500, songData.data [55], 0, false, 312, 0, string.Empty ));
		lst.Add (new SongInfo (57, "Joy To The World", SongInfo.TYPE_SCORE, 2500, songData.data [56], 0, false, 469, 0, string.Empty ));
		lst.Add (new SongInfo (58, "American Patrol", SongInfo.TYPE_SCORE, 2500, songData.data [57], 0, false, 392, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Long Long Ago", SongInfo.TYPE_SCORE, 2500, songData.data [92], 0, false, 443, 0, string.Empty ));
		lst.Add (new SongInfo (19, "London Bridge Is Falling Down", SongInfo.TYPE_SCORE, 2500, songData.data [93], 0, false, 188, 0, string.Empty ));
		lst.Add (new SongInfo (19, "La paloma", SongInfo.TYPE_SCORE, 2500, songData.data [94], 0, false, 383, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Polka", SongInfo.TYPE_SCORE, 2500, songData.data [97], 0, false, 221, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Peer Gynt Suit", SongInfo.TYPE_SCORE, 2500, songData.data [98], 0, false, 299, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Symphony No 40", SongInfo.TYPE_SCORE, 2500, songData.data [99], 0, false, 367, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Dance Of Sugar Fairy", SongInfo.TYPE_SCORE, 2500, songData.data [100], 0, false, 268, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Jingle Bell Chirstmas Edition", SongInfo.TYPE_SCORE, 2500, songData.data [116], 0, false, 298, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Silent Night", SongInfo.TYPE_SCORE, 2500, songData.data [117], 0, false, 358, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Troika", SongInfo.TYPE_SCORE, 2500, songData.data [119], 0, false, 368, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Blue Danube", SongInfo.TYPE_SCORE, 2500, songData.data [120], 0, false, 293, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Thanks To God", SongInfo.TYPE_SCORE, 2500, songData.data [121], 0, false, 269, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Happy Farmer", SongInfo.TYPE_SCORE, 2500, songData.data [122], 0, false, 306, 0, string.Empty ));
		lst.Add (new SongInfo (19, "Country Dances", SongInfo.TYPE_SCORE, 2500, songData.data [123], 0, false, 244, 0, string.Empty ));

		// Returned as a new list on each call; the order above is the order callers receive.
		return lst;
	}
}
