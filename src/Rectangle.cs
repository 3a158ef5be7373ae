/*
 * One tile that plays its sounds step by step as it is reached. init copies two parallel lists of
 * SoundInfo, notes and beats, and sizes the tile in world units. Each public play call then uses
 * up one step and starts a coroutine that plays that step's notes and beats, one pair per frame,
 * each after its own delay, through an FMOD StudioEventEmitter. reset rewinds the step counter so
 * the tile can be used again.
 */
using Assets.PianoTiles.Scripts.Model;
using FMODUnity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Rectangle : MonoBehaviour
{
    public bool isHit;
    public bool reachEndPoint;
    public int heightRectangleInRow;
    public float heightRecInWorld;
    List<SoundInfo> soundLeft;
    List<SoundInfo> soundRight;
    public float compareHeightInWorld;
    public int currentPosPlayingSound;
    private int sizeSound;

    public void init(RectangleSound rs)
    {
        soundLeft = rs.soundLeft;
        soundRight = rs.soundRight;
        // The step count is the length of the longer list.
        sizeSound = Math.Max(soundLeft.Count, soundRight.Count);
        heightRectangleInRow = rs.heightRectangleInRow;
        heightRecInWorld = (rs.heightRectangleInRow * rs.defaultHeight);
        isHit = false;
        // World height per note step, divided by at least 1: 2 rows of default height 1.5 give 3,
        // and 4 note steps give 0.75 each, while no note steps keep the full 3.
        compareHeightInWorld = heightRecInWorld / (Math.Max(soundLeft.Count,1));
    }

	/// <summary>
	/// Simple one-row tile with no sound lists; only the public play overload, which reads no
	/// list when there are no sound steps, is safe to use afterwards.
	/// </summary>
	public void init( float defaultHeight ){
		heightRectangleInRow = 1;
		heightRecInWorld = (defaultHeight);
		isHit = false;
		compareHeightInWorld = heightRecInWorld;
	}


    public void reset()
    {
        isHit = false;
        reachEndPoint = false;
        currentPosPlayingSound = 0;
    }

    public bool play(StudioEventEmitter studioEvent, int numHeight)
    {
        // One step per call while the tile's reached height and its sound steps allow.
        if (currentPosPlayingSound < numHeight && currentPosPlayingSound < sizeSound)
        {
            return play(studioEvent);
        }
        return false;
    }


    private bool play(StudioEventEmitter studioEvent)
    {
        // Reads the current index before the counter is advanced below.
        SoundMinimal[] notes = soundLeft[currentPosPlayingSound].sounds;
        SoundMinimal[] beats = soundRight[currentPosPlayingSound].sounds;

        int sizeNote = notes.Length;
        int sizeBeat = beats.Length;

        int size = Math.Max(sizeNote, sizeBeat);
        bool haveSound = !(size == 0);
        
        // Advanced before the coroutine starts, so the next call moves on even when this step is
        // silent and returns false.
        currentPosPlayingSound++;
        StartCoroutine(this.playSoundCoroutine(studioEvent, size, sizeNote, sizeBeat, notes, beats));

        //end play
        return haveSound;
    }


    private IEnumerator playSoundCoroutine(StudioEventEmitter studioEvent, int size, int noteLength, int beatLength, SoundMinimal[] note, SoundMinimal[] beat)
    {
        // Frame i plays note i and beat i where they exist: 3 notes and 1 beat play a note and the
        // beat on the first frame, then one note on each of the next two frames.
        for (int i = 0; i < size; i++)
        {
            if (i < noteLength)
            {
                this.playOneShot(studioEvent, note[i]);
            }

            if (i < beatLength)
            {
                this.playOneShot(studioEvent, beat[i]);
            }

            yield return null;
        }
    }

    public void playOneShot(StudioEventEmitter studioEvent, SoundMinimal sound)
    {
        StartCoroutine(this.playSoundDelay(studioEvent, sound.sound, sound.delayTime));
    }


    private IEnumerator playSoundDelay(StudioEventEmitter studioEvent, string eventName, float delayed)
    {
        // Each sound waits its own delayTime, counted from the frame it was queued, so delays
        // overlap rather than add up.
        yield return new WaitForSeconds(delayed);
        // The event path is a fixed folder followed by the sound name.
        studioEvent.playOneShot("event:/Sound/MainNotes/" + eventName);
    }
}
