/*
 * Starts an analytics session when the object loads, logs the menu screen, and adds a fixed suffix
 * to every screen name it logs.
 */
using UnityEngine;

public class GoogleAnalyticsHelper : MonoBehaviour {

    public GoogleAnalyticsV3 googleAnalytics;

    private void LogScreen()
    {
        googleAnalytics.StartSession();
    }

    void Start()
    {
        LogScreen();
        logScreen("MenuScene");
    }

    public void logScreen(string name)
    {
        googleAnalytics.LogScreen(name+" -- Magic Tiles");
    }
}
