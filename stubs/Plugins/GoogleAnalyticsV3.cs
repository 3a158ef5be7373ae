// Stand-in for the analytics service's component: it sends nothing and records the sessions
// started and the screen names logged.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public int sessions;
    [System.NonSerialized] public readonly List<string> screens = new List<string>();

    public void StartSession() { sessions++; }

    public void LogScreen(string title) { screens.Add(title); }
}
