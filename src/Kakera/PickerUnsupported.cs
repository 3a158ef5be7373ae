/*
 * Fallback picker for platforms without a native one: it logs an error and, if a GameObject named
 * Unimgpicker exists, sends it OnFailure with the same message.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

    namespace Kakera
    {
        internal class PickerUnsupported : IPicker
        {
            public void Show(string title, string outputFileName, int maxSize)
            {
                var message = "Unimgpicker is not supported on this platform.";
                Debug.LogError(message);
                var obj = GameObject.Find("Unimgpicker");
                // With no such object the failure is only logged.
                if (obj != null)
                    obj.SendMessage("OnFailure", message);
            }
        }
    }
