/*
 * Shows the stored diamond and score totals in the header and changes the diamond total when
 * diamonds are spent or won.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeaderController : MonoBehaviour {

    public Text numberDiamonds;

    public Text numberPoint;

    public Animator animDiamonds;

    public Animator animPoint;
    
    /// <summary>
    /// Cost of one slideOutDiamonds call; e.g., 15 diamonds become 13.
    /// </summary>
    private int diamondLost = 2;

    void Start()
    {
        numberDiamonds.text = GameStats.getTotalDiamonds()+"";
        numberPoint.text = GameStats.getTotalScore()+"";
    }

    public void slideOutDiamonds()
    {
        Debug.Log("slide out diamond");
        animDiamonds.SetTrigger("SlideOut");

        GameStats.setTotalDiamonds(-diamondLost);
        numberDiamonds.text = GameStats.getTotalDiamonds() + "";
    }

    public void win(int numberDiamond)
    {
        // Adds the given amount, then reloads the label from storage.
        GameStats.setTotalDiamonds(numberDiamond);
		numberDiamonds.text = GameStats.getTotalDiamonds() + "";
    }

    public void slideOutPoint()
    {
        animPoint.SetTrigger("SlideOut");
    }
}
