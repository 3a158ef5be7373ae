/*
 * Android picker that forwards the title, output file name and maximum size to the static show
 * method of a Java class.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


    namespace Kakera
    {
        internal class PickerAndroid : IPicker
        {
            private static readonly string PickerClass = "com.kakeragames.unimgpicker.Picker";

            public void Show(string title, string outputFileName, int maxSize)
            {
                // The using block disposes the AndroidJavaClass reference once the call returns.
                using (var picker = new AndroidJavaClass(PickerClass))
                {
                    picker.CallStatic("show", title, outputFileName, maxSize);
                }
            }
        }
    }
