using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

public class GlobalGeneral : MonoBehaviour
{
    // Controls the General Store hire button, its stats and its pop-up tooltip.

    static public double generalValue = 5;

    public GameObject realButton;
    public GameObject realText;

    public static bool turnOffButton = false;

    public double currentGp;

    public GameObject GeneralStats;
    public static double numberOfGenerals;
    public static double generalPerSec;

    public GameObject toolTipText; // This is to control the pop-up tooltip animations
    public static string desc; // For the pop-up tooltip text

    /// <summary>
    /// The price shown is generalValue, which doubles with every purchase.
    /// </summary>
    private void Update()
    {
        currentGp = GlobalGp.totalGp;
        GeneralStats.GetComponent<Text>().text =
                "General Store sales: " + numberOfGenerals + " @ " + generalPerSec + " per sec";
        realText.GetComponent<Text> ().text =
                "General Store " + System.Environment.NewLine +
                FontScript.printBigNumberString (generalValue) + " gp";
        // Compared with the rounded gp on display, not the raw count.
        if (currentGp >= generalValue)
        {
            realText.GetComponent<Text> ().color = FontScript.white;
            realButton.GetComponent<Button> ().interactable = true;
        }
        else // If the gp you have is LESS THAN generalValue, so not enough funds
        {
            realText.GetComponent<Text> ().color = FontScript.crimson;
            // Cleared again by the block below in the same frame.
            turnOffButton = true;
            realButton.GetComponent<Button> ().interactable = false;
        }
        if (turnOffButton == true) // Keeps the button switched off for this frame, e.g. right after a purchase
        {
            realText.GetComponent<Text> ().color = FontScript.crimson;
            realButton.GetComponent<Button> ().interactable = false;
            turnOffButton = false;
        }

        // Rebuilt every frame so the tooltip has the current price when PointerEnter copies it.
        desc = "Hire General Store Salesman - " + generalValue + " gp";
    }

    // This part is the tooltip animation controller for when you make it appear & leave the button. 
    public void PointerEnter()
    {
        // Stopping first restarts the tooltip animation on every hover.
        toolTipText.GetComponent<Animation>().Stop("TooltipAnim");
        toolTipText.SetActive(true);
        toolTipText.GetComponent<Text>().text = desc;
        toolTipText.GetComponent<Animation>().Play("TooltipAnim");
    }

    public void PointerExit()
    {
        toolTipText.SetActive(false);
        toolTipText.GetComponent<Text>().text = string.Empty;
        toolTipText.GetComponent<Animation>().Stop("TooltipAnim");
    }
}
