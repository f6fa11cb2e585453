using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

public class PurchaseLog : MonoBehaviour
{
    // This is the master script for assigning booleans regarding the training of new recruits
    // and short QoL to display cycle for amount of purchases the player wants to make.

    public GameObject autoRick;
    public GameObject autoGeneral;

    public GameObject buyXButton;

    public static int cycle;
    public static double buyX;

    public AudioSource playSound;

    public static bool cooksAssistantStarted;
    public static bool cooksAssistantComplete;
    public static bool cooksAssistantInProgress;

    private void Start ()
    {
        // Starts at -1 so the first cycleBuyX call lands on 0, "Buy 1x".
        cycle = -1;
        cycleBuyX ();
    }

    public void cycleBuyX()
    {
        cycle ++;
        // Cycles 1x, 10x, 100x, MAX, then back to 1x.
        if (cycle > 3)
        {
            cycle = 0;
        }

        if (cycle == 0)
        {
            buyX = 1;
            buyXButton.GetComponent<Text>().text = "Buy 1x";
        }
        else
        if (cycle == 1)
        {
            buyX = 10;
            buyXButton.GetComponent<Text>().text = "Buy 10x";
        }
        else
        if (cycle == 2)
        {
            buyX = 100;
            buyXButton.GetComponent<Text>().text = "Buy 100x";
        }
        else
        if (cycle == 3)
        {
            // MAX is stored as 101, which AutoPizza prices as 101 purchases.
            buyX = 101;
            buyXButton.GetComponent<Text>().text = "Buy MAX";
        }
        
    }

    public void StartAutoRick()
    // For when you purchase the Rick Auto Button, it enables the features and confirms that the
    // price has now gone up and will continue to go back for each purchase past the first.
    // The next purchase (not on display yet) requires GP again so is based off of currently held GP.
    {
        playSound.Play();
        autoRick.SetActive(true);
        // Charges the buy-X price first, then raises the base price by the same multiplier used to
        // calculate it.
        GlobalGp.gpCount -= AutoPizza.buyXRickValue;
        AutoPizza.rickValue *= AutoPizza.purchaseMultiplier;
        // Read by AutoPizza.Update when it draws the button.
        AutoPizza.turnOffRickButton = true;

        AutoPizza.rickPerSec += AutoPizza.buyXRickPerSec; // For when you want to, even without pizza the system
                                                          // can gain Rick Servants, infinitely
        
        AutoPizza.numberOfRicks += AutoPizza.buyXNumberOfRicks; // For recording amount of Ricks you have
    }

    public void StartAutoGeneral()
    // This is the equivalent of StartAutoRick, but for General Store salespeople!
    // This one is quite expensive, but will yield a preset amount of gp per second per person.
    {
        playSound.Play();
        autoGeneral.SetActive(true);
        // Charged before doubling, so the price runs 5, 10, 20 gp.
        GlobalGp.gpCount -= GlobalGeneral.generalValue;
        GlobalGeneral.generalValue *= 2;
        GlobalGeneral.turnOffButton = true;

        // Each salesman sells 1 more pizza per second.
        GlobalGeneral.generalPerSec ++;
        
        GlobalGeneral.numberOfGenerals ++;
    }

    public void StartCooksAssistant()
    {
        cooksAssistantStarted = true;
        // InProgress starts false so CooksAssistant shows "Quest Started!" once on the next frame,
        // then sets it.
        cooksAssistantInProgress = false;
    }
}
