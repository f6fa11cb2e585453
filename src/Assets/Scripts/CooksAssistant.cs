using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quest states are checked in priority order: completing now, complete, in progress, just started,
/// affordable, not affordable.
/// </summary>
public class CooksAssistant : MonoBehaviour
{
    // This is the first 'quest' in the game; should serve as a big starter guide to how to play and that
    // level ups & pizza expenditure is the name of the game.

    public GameObject realButton;
    public GameObject realText;

    public GameObject cooksAssistantStats;

    public static double cooksAsValue = 10; // Cost to unlock this

    public static bool turnOffButton = false;

    public GameObject toolTipText; // This is to control the pop-up tooltip animations
    public static string desc; // For the pop-up tooltip text

    public double target = 20; // Amount of Pizza to trigger quest completion

    public GameObject statusBox;

    public double currentGp;

    private void Start()
    {
    }

    private void Update()
    {
        currentGp = GlobalGp.totalGp;

        // Generic TL;DR: Checks the certain usual & unusual boolean states the button can be in
        // to present the correct display status to the player

        target = 20;
        cooksAssistantStats.GetComponent<Text>().text = "Double Click DMG";

        // Checks pizzas held now, not pizzas ever made. Setting Complete here stops the reward
        // being given again on later frames.
        if (GlobalPizzas.totalPizza >= target && PurchaseLog.cooksAssistantStarted && !PurchaseLog.cooksAssistantComplete)
        {
            PurchaseLog.cooksAssistantComplete = true;
            // Reward: click damage doubles and 100 bonus XP is added.
            MainButtonClick.pizzaDamage *= 2;

            GlobalXp.extraCookingXp += 100;

            turnOffButton = true;

            realText.GetComponent<Text> ().color = FontScript.questGreen;
            realButton.GetComponent<Button> ().interactable = false;
            
            statusBox.GetComponent<Text>().text = "Quest Complete!";
            statusBox.GetComponent<Animation>().Play("StatusAnim");

            // Hides the tooltip, since the button is now disabled.
            PointerExit ();
        }
        else

        if (PurchaseLog.cooksAssistantComplete)
        {
            realText.GetComponent<Text> ().color = FontScript.questGreen;
            realButton.GetComponent<Button> ().interactable = false;
            desc = "Quest Complete!";
            realText.GetComponent<Text>().text =
                "Cooks Assistant " + System.Environment.NewLine +
                "Quest Complete";
        }
        else
        
        if (PurchaseLog.cooksAssistantInProgress && !PurchaseLog.cooksAssistantComplete)
        {
            realButton.GetComponent<Button> ().interactable = false;
            desc = "Quest started - reach" + " " + target + " " + "pizzas.";
            realText.GetComponent<Text> ().text =
            "Cooks Assistant " + System.Environment.NewLine +
            "Reach" + " " + target + " " + "pizzas.";
        }
        else
        if (PurchaseLog.cooksAssistantStarted && !PurchaseLog.cooksAssistantComplete && !PurchaseLog.cooksAssistantInProgress)
        {
            // This branch runs for a single frame. Setting InProgress sends later frames to the
            // branch above, so "Quest Started!" plays once.
            realText.GetComponent<Text>().color = FontScript.yellow;
            realButton.GetComponent<Button>().interactable = false;
            
            statusBox.GetComponent<Text>().text = "Quest Started!";
            statusBox.GetComponent<Animation>().Play("StatusAnim");

            PurchaseLog.cooksAssistantInProgress = true;

            PointerExit();
        }
        else
        
        if (currentGp >= cooksAsValue)
        {
            realText.GetComponent<Text>().color = FontScript.white;
            realButton.GetComponent<Button>().interactable = true;

            realText.GetComponent<Text>().text =
            "Cooks Assistant " + System.Environment.NewLine +
            "Quest Available";

            statusBox.GetComponent<Text>().text = "Quest Available!";
            statusBox.GetComponent<Animation>().Play("StatusAnim");
        }
        else // If the gp you have is LESS THAN cooksAsValue, so not enough funds
        {
            realText.GetComponent<Text>().color = FontScript.crimson;
            // Picked up by the block at the end of Update, which forces the button off and then
            // clears the flag.
            turnOffButton = true;
            realButton.GetComponent<Button>().interactable = false;
            desc = "Unlock this quest when you reach" + " " + cooksAsValue + " " + "gp.";
            realText.GetComponent<Text>().text =
            "Cooks Assistant " + System.Environment.NewLine +
            "Reach" + " " + cooksAsValue + " " + "gp";
        }

        // Skipped once the quest is complete so the green colour stays.
        if (turnOffButton == true && !PurchaseLog.cooksAssistantComplete)
        {
            realText.GetComponent<Text> ().color = FontScript.crimson;
            realButton.GetComponent<Button> ().interactable = false;
            turnOffButton = false;
        }
    }

    // This part is the tooltip animation controller for when you make it appear & leave the button.
    public void PointerEnter()
    {
        // Stopping first lets the animation restart from the beginning on every hover.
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
