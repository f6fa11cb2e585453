using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

/// <summary>
/// Tooltip for the Rick Servant button.
/// </summary>
public class GlobalRick : MonoBehaviour
{
    public GameObject toolTipText; // This is to control the pop-up tooltip animations
    public static string desc; // For the pop-up tooltip text

    private void Update()
    {
        // Shows the price for the selected buy amount as a raw number, so fractions like 16.5 can
        // appear.
        desc = "Hire Rick Servant - " + AutoPizza.buyXRickValue + " gp";
    }

    // This part is the tooltip animation controller for when you make it appear & leave the button. 
    public void PointerEnter()
    {
        // Stopping first restarts the animation on every hover.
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
