/*
 * Static holder for the backend addresses and for the current room key and song index, readable
 * from any scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MultiplayerConstant : MonoBehaviour
{
    public static string FIREBASE_URL = "https://game-backend.example/";
    public static string FIREBASE_STORAGE_URL = "gs://game-storage.example";
    //save room key
    public static string roomKey;
    public static int songIndex;

}
