/*
 * Holds the left and right sound lists for one rectangle, along with its row height, default
 * height and position.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.PianoTiles.Scripts.Model
{
    public class RectangleSound
    {
        public int heightRectangleInRow;
        public float defaultHeight;
        /// <summary>
        /// Not set by the constructor.
        /// </summary>
        public Vector3 position;
        public List<SoundInfo> soundLeft;
        public List<SoundInfo> soundRight;
        public int maxSoundCount;

        public RectangleSound(int heightRecInRow, float defaultHeight, List<SoundInfo> sLeft, List<SoundInfo> sRight)
        {
            heightRectangleInRow = heightRecInRow;
            this.defaultHeight = defaultHeight;
            soundLeft = sLeft.ToList();
            soundRight = sRight.ToList();
            // Takes the longer list's count; for example, 3 left and 5 right sounds give 5.
            maxSoundCount = System.Math.Max(soundLeft.Count, soundRight.Count);

        }


    }
}
