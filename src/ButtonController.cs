using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// Play button of a song row; MenuWrapper.instantiateNormalItem sets index and songInfo.
/// </summary>
public class ButtonController : MonoBehaviour
{
    public int index;
    public SongInfo songInfo;

    /// <summary>
    /// PlayButton passes false, PlayButtonCustomSpeed true.
    /// </summary>
    public void playSong(bool isCustomSpeed)
    {
        songInfo.isPlayCustomSpeedMode = isCustomSpeed;
        GameStats.setCurrentPlayingSong(songInfo);

        // The row root holds ItemListPrefab/ButtonWrapper/<this button>.
        var row = (RectTransform)transform.parent.parent.parent;
        MenuWrapper menuWrapper = GetComponentInParent<MenuWrapper>();
        menuWrapper.itemClicked = new MenuWrapper.RowInfo(row, index, songInfo);
        menuWrapper.startPlayScene(songInfo);
    }
}
