/*
 * Holds process-wide game state in static members: the song being played, which menu panel to show
 * and the scroll position, none of which survives a restart. Counters and settings live in
 * PlayerPrefs instead: diamonds, score, first-run and sound flags, ad removal, version code, the
 * last song id and the signed-in user. Screens such as the game-over and header views read and add
 * to these totals through the static methods, so no instance is needed.
 */
using UnityEngine;
using System;
using Assets.PianoTiles.Scripts.Model;
using AssemblyCSharp;

/// <summary>
/// Simulate the global model
/// </summary>
public class GameStats : MonoBehaviour {

    /// <summary>
    /// Set by setCurrentPlayingSong and read by the game-over screen; null until a song is chosen.
    /// </summary>
    public static SongInfo songInfo;

    public static bool debug = false;
    public static string packageName = "piano.magic.tiles.challenge";

    /// <summary>
    /// Starts at -1, a value outside a scrollbar's 0 to 1 range.
    /// </summary>
    public static float verticalScrollbarValue = -1;

    private static int HOME_STATE = 1;
    private static int MUSIC_STATE = 2;
    private static int SETTING_STATE = 3;

    /// <summary>
    /// Only showHome, showMusic and showSettings change this, and the three isShow methods compare
    /// against it.
    /// </summary>
    public static int WHICH_STATE_MENU = HOME_STATE;

    public GameStats()
    {
    }

    public static void showHome()
    {
        WHICH_STATE_MENU = HOME_STATE;
    }

    public static void showMusic()
    {
        WHICH_STATE_MENU = MUSIC_STATE;
    }

    public static void showSettings()
    {
        WHICH_STATE_MENU = SETTING_STATE;
    }

    public static bool isShowMusic()
    {
        return WHICH_STATE_MENU == MUSIC_STATE;
    }

    public static bool isShowHome()
    {
        return WHICH_STATE_MENU == HOME_STATE;
    }

    public static bool isShowSettings()
    {
        return WHICH_STATE_MENU == SETTING_STATE;
    }

    public static void setCurrentPlayingSong(SongInfo si)
    {
        songInfo = si;
    }

    public static void updateNumberStarReach(int starReach)
    {
        // Skipped when no song is set, so calling it before a song starts does nothing.
        if(songInfo != null)
            songInfo.temporaryNumberStarsReach = starReach;
    }

    public static SongInfo getCurrentPlayingSong()
    {
        return songInfo;
    }

    public static void setCurrentScore(int currentScore)
    {
        // Needs setCurrentPlayingSong first; with songInfo null this throws.
        songInfo.setCurrentScore(currentScore);
    }

    /// <summary>
    /// Takes a change, not a total: the argument is added to the stored count, so a negative value
    /// subtracts; e.g., a stored 15 plus 1 saves 16.
    /// </summary>
    public static void setTotalDiamonds(long totalDiamonds)
    {
        long diamonds = GameStats.getTotalDiamonds();
        PlayerPrefs.SetFloat("PREF_TOTAL_DIAMONDS", totalDiamonds + diamonds);
    }

    public static long getTotalDiamonds()
    {
        // Kept as a float and cast back to long; a player with no saved value starts with 15.
        return (long)PlayerPrefs.GetFloat("PREF_TOTAL_DIAMONDS", 15);
    }

    /// <summary>
    /// Also additive: passing 100 to a stored 40 saves 140.
    /// </summary>
    public static void setTotalScore(long score)
    {
        long oldScore = GameStats.getTotalScore();
        PlayerPrefs.SetFloat("PREF_TOTAL_SCORES", score + oldScore);
    }

    public static long getTotalScore()
    {
        return (long)PlayerPrefs.GetFloat("PREF_TOTAL_SCORES", 0);
    }

    public static bool isFirstTimeInit()
    {
        // Reads as a first run until toggleFirstTimeInit writes 0; resetFirstTimeInit turns it
        // back on.
        return PlayerPrefs.GetInt("PREF_FIRSTTIME_INITILIZE1", 1) == 1;
    }

    public static void toggleFirstTimeInit()
    {
        PlayerPrefs.SetInt("PREF_FIRSTTIME_INITILIZE1", 0);
    }

    public static void resetFirstTimeInit()
    {
        PlayerPrefs.SetInt("PREF_FIRSTTIME_INITILIZE1", 1);
    }

    public static int getCurrentVersionCode()
    {
        return PlayerPrefs.GetInt("PREF_CURRENT_VERSION", 0);
    }

    public static void setCurrentVersionCode(int currentVersion)
    {
        PlayerPrefs.SetInt("PREF_CURRENT_VERSION", currentVersion);
    }

    public static bool isSoundOn()
    {
        return PlayerPrefs.GetInt("PREF_SOUND_STATE", 1) == 1;
    }

    public static void toggleSound(bool val)
    {
        PlayerPrefs.SetInt("PREF_SOUND_STATE", val == true ? 1 : 0);
    }

    public static bool isRemoveAds()
    {
        return PlayerPrefs.GetInt("PREF_REMOVE_ADS", 0) == 1;
    }

    public static void RemoveAds()
    {
        PlayerPrefs.SetInt("PREF_REMOVE_ADS", 1);
    }

    // PREF_BUY_DIAMONDS
    // PREF_BUY_1000SCORE
    // PREF_BUY_2000SCORE

    public static int getPosBuyDiamonds()
    {
        return PlayerPrefs.GetInt("PREF_BUY_DIAMONDS", 1);
    }
    public static int getPosBuy1000Score()
    {
        return PlayerPrefs.GetInt("PREF_BUY_1000SCORE", 1);
    }
    public static int getPosBuy2000Score()
    {
        return PlayerPrefs.GetInt("PREF_BUY_2000SCORE", 1);
    }
    public static void increasePosBuyDiamonds()
    {
        // With no network it asks the Android side for an ad and returns with no reward; otherwise
        // it asks for a video and adds one diamond at once, without waiting for the video to
        // finish.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            AndroidJavaClass obj = new AndroidJavaClass("com.pianomusic.sing.Magic");
            obj.CallStatic("onShowAd", "");
            return;
        }
        else
        {
            AndroidJavaClass obj = new AndroidJavaClass("com.pianomusic.sing.Magic");
            obj.CallStatic("onShowVideo");
        }
		GameStats.setTotalDiamonds(1);
    }
    public static void increasePosBuy1000Score()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            AndroidJavaClass obj = new AndroidJavaClass("com.pianomusic.sing.Magic");
            obj.CallStatic("onShowAd", "");
            return;
        }
        else
        {
            AndroidJavaClass obj = new AndroidJavaClass("com.pianomusic.sing.Magic");
            obj.CallStatic("onShowVideo");
        }
        // Same flow as the diamond reward, adding 100 to the total score on the online path.
        GameStats.setTotalScore(100);
    }
    public static void increasePosBuy2000Score()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            AndroidJavaClass obj = new AndroidJavaClass("com.pianomusic.sing.Magic");
            obj.CallStatic("onShowAd", "");
            return;
        }
        else
        {
            AndroidJavaClass obj = new AndroidJavaClass("com.pianomusic.sing.Magic");
            obj.CallStatic("onShowVideo");
        }
        // Adds 200 to the score on the same online path.
        GameStats.setTotalScore(200);
    }

    public static void saveUser(UserInfo user)
    {
        PlayerPrefs.SetString("PREF_USER_ID", user.userId);
        PlayerPrefs.SetString("PREF_USER_NAME", user.username);
        // The password is not kept on the device; one saved earlier is removed.
        PlayerPrefs.DeleteKey("PREF_USER_PASSWORD");
        PlayerPrefs.SetInt("PREF_USER_LOSE", user.lose);
        PlayerPrefs.SetInt("PREF_USER_WIN", user.win);
        PlayerPrefs.SetString("PREF_USER_AVATAR_URL", user.avatarUrl);
    }

    public static UserInfo getUserInfo()
    {
        // A missing or empty id means no user is saved, so null is returned.
        String userId = PlayerPrefs.GetString("PREF_USER_ID", null);

        if (String.IsNullOrEmpty(userId))
        {
            return null;
        }
        String username = PlayerPrefs.GetString("PREF_USER_NAME", null);
        // The password is always null here because saveUser never stores it.
        String password = null;
        int lose = PlayerPrefs.GetInt("PREF_USER_LOSE", 0);
        int win = PlayerPrefs.GetInt("PREF_USER_WIN", 0);
        String avatarUrl = PlayerPrefs.GetString("PREF_USER_AVATAR_URL", null);

        return new UserInfo(userId, username, password, lose, win, avatarUrl);
    }

    public static void updateUserName(String name)
    {
        PlayerPrefs.SetString("PREF_USER_NAME", name);
    }

    public static void updateAvatarUrl(String url)
    {
        PlayerPrefs.SetString("PREF_USER_AVATAR_URL", url);
    }

    public static void setLastestPlayingSongId(long id)
    {
        // Stored as a float like the totals; getLastestPlayingSongId returns 1 when nothing has
        // been saved.
        PlayerPrefs.SetFloat("PREF_LASTEST_SONG_ID", id);
    }

    public static long getLastestPlayingSongId()
   {
       return (long)PlayerPrefs.GetFloat("PREF_LASTEST_SONG_ID", 1);
   }
}
