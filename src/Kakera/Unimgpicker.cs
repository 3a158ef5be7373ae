/*
 * Unity component that shows an image picker and turns its results into C# events. Show passes the
 * request to the IPicker chosen for the platform. Messages sent to this object by name, as
 * PickerUnsupported does with OnFailure, land in the private OnComplete and OnFailure methods.
 * These then raise Completed or Failed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Kakera
{
    public class Unimgpicker : MonoBehaviour
    {
        public delegate void ImageDelegate(string path);

        public delegate void ErrorDelegate(string message);

        /// <summary>
        /// The Android picker on Android; elsewhere the fallback that reports failure.
        /// </summary>
        private IPicker picker = Application.platform == RuntimePlatform.Android ? (IPicker)new PickerAndroid() : new PickerUnsupported();

        public event ImageDelegate Completed;

        public event ErrorDelegate Failed;

        public void Show(string title, string outputFileName, int maxSize)
        {
            picker.Show(title, outputFileName, maxSize);
        }

        private void OnComplete(string path)
        {
            // Copying to a local before the null check keeps an unsubscribe between the check and
            // the call from leaving a null handler; with no subscribers the path is dropped.
            var handler = Completed;
            if (handler != null) handler(path);
        }

        private void OnFailure(string message)
        {
            var handler = Failed;
            if (handler != null) handler(message);
        }
    }

}
