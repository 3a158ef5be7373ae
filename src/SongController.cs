using System;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// Plays the current song's notes one step per call, in the form NoteInfos.parseToNormalFormat
/// writes: steps split by "," and ";", notes joined by "." or "~", a chord in "( )", "[L]" after
/// each step.
/// </summary>
public class SongController
{
    private static SongController instance;
    private SongInfo song;
    private string[] steps = new string[0];
    private int position;

    public static SongController getInstance()
    {
        if (instance == null)
        {
            instance = new SongController();
        }
        return instance;
    }

    public void playNoteSAccordingClick(FMODUnity.StudioEventEmitter studioEvent)
    {
        SongInfo current = GameStats.getCurrentPlayingSong();
        if (current != song)
        {
            // A new song starts from its first step; a song with no notes has no steps.
            song = current;
            position = 0;
            steps = new string[0];
            if (!string.IsNullOrEmpty(song.json))
            {
                string score = JsonUtility.FromJson<NoteInfos>(song.json).musics[0].scores[0];
                steps = score.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
        if (steps.Length == 0)
        {
            return;
        }
        string step = steps[position].Replace("[L]", "").Trim('(', ')');
        foreach (string note in step.Split(new char[] { '.', '~' }, StringSplitOptions.RemoveEmptyEntries))
        {
            studioEvent.playOneShot("event:/Sound/MainNotes/" + note);
        }
        // After the last step it starts over.
        position = (position + 1) % steps.Length;
    }
}
