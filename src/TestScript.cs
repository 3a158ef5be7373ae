/*
 * Toggles between a game-over screen and play. starGameOverState spawns the gameOver prefab as a
 * child, replacing any earlier copy, then zeroes and hides the score and hides lines;
 * reloadPlayScene resets the child RectangleControl, clears the static game-over flag, destroys
 * the screen and shows both again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestScript : MonoBehaviour
{
    public GameObject gameOver;

    private GameObject obj;

    public GameObject textScore;
    public GameObject lines;

    public void starGameOverState()
    {
        if (obj != null)
        {
            Destroy(obj);
        }

        obj = Instantiate(gameOver, transform.position, transform.rotation);

        obj.transform.SetParent(transform);

        textScore.GetComponent<Text>().text = "0";

        textScore.SetActive(false);

        lines.SetActive(false);
    }

    public void reloadPlayScene()
    {
        RectangleControl control = GetComponentInChildren<RectangleControl>();

        control.resetEverything();

        RectangleParent.isGameOver = false;

        Destroy(obj);

        textScore.SetActive(true);

        lines.SetActive(true);
    }
}
