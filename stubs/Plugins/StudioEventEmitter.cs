// Stand-in for the FMOD audio engine's event emitter: it plays nothing and records the event
// paths it was asked to play.
using System.Collections.Generic;
using UnityEngine;

namespace FMODUnity
{
    public class StudioEventEmitter : MonoBehaviour
    {
        [System.NonSerialized] public readonly List<string> played = new List<string>();

        public void playOneShot(string path) { played.Add(path); }
    }
}
