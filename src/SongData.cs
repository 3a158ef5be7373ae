using System.Linq;

/// <summary>
/// Note entries of the older catalogue (CanvasController.getListSong), one song's note JSON per
/// index. The note scores themselves are not part of these scripts: each of the 164 entries is a
/// blank placeholder.
/// </summary>
public class SongData
{
    public string[] data = Enumerable.Repeat(string.Empty, 164).ToArray();
}
