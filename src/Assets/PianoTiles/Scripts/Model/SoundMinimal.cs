/*
 * Pairs a sound name with the seconds to wait before it plays.
 */
namespace Assets.PianoTiles.Scripts.Model
{
    public class SoundMinimal
    {
        public string sound;
        public float delayTime;

        public SoundMinimal(string sound, float delayTime)
        {
            this.sound = sound;
            this.delayTime = delayTime;
        }
    }
}
