using UnityEngine;

public class RectangleControl : MonoBehaviour
{
    /// <summary>
    /// Rewinds every tile under this object and the current song's score, for another run.
    /// </summary>
    public void resetEverything()
    {
        foreach (Rectangle rectangle in GetComponentsInChildren<Rectangle>())
        {
            rectangle.reset();
        }
        GameStats.setCurrentScore(0);
    }
}
