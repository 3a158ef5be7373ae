/*
 * Connects a button to the image picker and shows the chosen image. Start subscribes to Completed,
 * OnPressShowPicker opens the picker, and LoadImage reads the file into rawImg and keeps its
 * bytes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;


public class PickerController : MonoBehaviour
{

    [SerializeField]
    private Kakera.Unimgpicker imagePicker;

    public RawImage   rawImg;
    public string ImgPath;
    public byte[] byteArray;
    // Use this for initialization
    void Start()
    {
        // The handler is added in Start, so a result that arrives before Start runs is not shown.
        imagePicker.Completed += (string path) =>
        {
            StartCoroutine(LoadImage(path, rawImg));
        };
    }

    public void OnPressShowPicker()
    {
        imagePicker.Show("Select Image", "unimgpicker", 768);
    }

    private IEnumerator LoadImage(string path, RawImage img)
    {
        var url = "file://" + path;
        // ImgPath gets .png appended, while the file actually loaded is the picked path without
        // it.
        ImgPath = path + ".png";
        Debug.LogError("Url:111" + url + " path " + ImgPath);
        var www = new WWW(url);
        yield return www;

        var texture = www.texture;
        // On a null texture it logs and stops, leaving rawImg and byteArray as they were.
        if (texture == null)
        {
            Debug.LogError("Failed to load texture url:" + url);
            yield break;
        }

        img.texture = texture;
        byteArray = www.bytes;
    }

}
