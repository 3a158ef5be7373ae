/*
 * Describes one step of a tile's sounds as an array of SoundMinimal entries, with an emptiness
 * flag, a compute value and a debug string. The string-array constructor wraps each name with a
 * zero delay.
 */
namespace Assets.PianoTiles.Scripts.Model
{
    public class SoundInfo
    {
        public SoundMinimal[] sounds;
        public bool isEmptySound;
        public int computeValue;
        public string notesDebug;
        public SoundInfo(SoundMinimal[] sounds, int computeVal, string notesDebug)
        {
            this.sounds = sounds;
            // Computed once here, so it does not follow later changes to sounds; a null array
            // throws on Length.
            this.isEmptySound = sounds.Length == 0;
            computeValue = computeVal;
            this.notesDebug = notesDebug;
        }

        public SoundInfo(string[] sound, int computeVal, string notesDebug)
        {
            int countSound = sound.Length;
            sounds = new SoundMinimal[countSound];
            for (int i = 0; i < countSound; i++)
            {
                sounds[i] = new SoundMinimal(sound[i],0.0f);
            }
            this.isEmptySound = countSound == 0;
            computeValue = computeVal;
            this.notesDebug = notesDebug;

        }
    }
}
