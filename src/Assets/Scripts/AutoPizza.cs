using System.Collections;
using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

/// <summary>
/// Drives the Rick Servant button and adds pizza once per second at rickPerSec times the level
/// multiplier.
/// </summary>
public class AutoPizza : MonoBehaviour
{
    public static bool creatingPizza = false;
    public static double pizzaIncrease = 1;
    public double internalIncrease;
    public static double pizzaGainedFromAuto = 0;

    public double currentGp;

    public int internalBuyX;
    public static double purchaseMultiplier;

    public GameObject rickButton;
    public GameObject rickText;
    public GameObject rickStats;

    public static double rickValue;
    public static double buyXRickValue;

    public static double numberOfRicks;
    public static double rickPerSec;
    public static string rickDesc;
    public static bool turnOffRickButton = false;

    public static double buyXNumberOfRicks = 1;
    public static double buyXRickPerSec = 1;

    public GameObject toolTipText; // This is to control the pop-up tooltip animations
    
    private void Start()
    {
        // Reset before the first price calculation so the button shows a price as soon as the
        // scene starts.
        purchaseMultiplier = 1;
        buttonCalcBuyX();
    }

    public void buttonCalcBuyX()
    {
        buttonBuyX(
            rickValue, 
            numberOfRicks, 
            rickPerSec,
            ref buyXRickValue,
            ref buyXNumberOfRicks,
            ref buyXRickPerSec
        );
    }
    
    private void Update()
    {
        buttonBuilder( // This chunk updates the Rick Servant button and its stats
            rickButton, 
            rickText, 
            rickStats, 
            numberOfRicks, 
            rickPerSec, 
            rickValue,
            turnOffRickButton,
            buyXRickValue
        );

        // Per-second rate after level bonuses, e.g. 3 Ricks/sec at multiplier 4 gives 12 pizza per
        // cycle.
        pizzaIncrease = AddPerSec() * GlobalXp.pizzaPerSecMultiplier;
        internalIncrease = pizzaIncrease;

        // Unlike every other feature, Pizza generation is beyond the control of the player. So we let
        // the pizza change regularly according to the delta time. This means that, for example, if the
        // framerate drops, it will still always be equal to the number you see.
        
        if (creatingPizza == false)
        {
            
            // Set before the coroutine starts so only one cycle runs at a time; GlobalPizzas also
            // reads this flag to smooth the count.
            creatingPizza = true;

            StartCoroutine(CreateThePizza());
        }
        
        if (pizzaIncrease <= AutoSell.gpIncrease && creatingPizza == false)
        {
            StartCoroutine(CreateThePizza());
        }

    }

    private double AddPerSec() // Keeps track of rick recruiting rates
    {
        return rickPerSec;
    }


    /// <summary>
    /// Adds the whole second's pizza at once, then waits 1 second before the next cycle may start.
    /// pizzaGainedFromAuto records the lump so GlobalPizzas can show it gradually instead.
    /// </summary>
    IEnumerator CreateThePizza() // Creates pizza based on pizza variable
    {
        // This runs in the same frame as StartCoroutine, so it uses the rate set in this Update.
        GlobalPizzas.pizzaCount += internalIncrease;
        
        pizzaGainedFromAuto += internalIncrease;

        yield return new WaitForSeconds(1);

        creatingPizza = false;
    }

    /// <summary>
    /// Sets the price and gains for the selected buy amount. The results are written to the buyX
    /// fields through ref, and purchaseMultiplier is left for PurchaseLog to raise rickValue with.
    /// </summary>
    private void buttonBuyX(double varValue, double numberOfVar, double varPerSec,
        ref double buyXVarValue, ref double buyXNumberOfVar, ref double buyXVarPerSec)
    // This function calculates how much each x number of purchases should
    // increase the required gp, and it calculates how many recruits and how
    // much gp/sec is gained for the purchase
    {
        // Buy MAX arrives as 101, so it is priced as 101 purchases.
        internalBuyX = System.Convert.ToInt32(PurchaseLog.buyX);
        if (internalBuyX == 1)
        {
            // With no Ricks yet, the price is not scaled. Starting from zero, one purchase gives 1
            // Rick and 1 per sec.
            if (varPerSec == 0 || numberOfVar == 0)
            {
                purchaseMultiplier = 1;
                buyXVarPerSec = varPerSec + 1;
                buyXNumberOfVar = numberOfVar + 1;
            }
            else
            {
                purchaseMultiplier = 1.1;
                buyXVarPerSec = 1;
                buyXNumberOfVar = 1;
            }
        }
        else
        {
            purchaseMultiplier = 1;
            // Multiplier is 1.1 to the power n, e.g. Buy 10 gives about 2.594.
            for(int i = 0; i < internalBuyX; i++)
            {
                purchaseMultiplier *= 1.1;
            }

            buyXVarPerSec = internalBuyX;
            buyXNumberOfVar = internalBuyX;
        }

        // Example: rickValue 10 with multiplier 1.1 costs (10 + 5) * 1.1 = 16.5 gp.
        buyXVarValue = (varValue + 5) * purchaseMultiplier;

        Debug.Log(internalBuyX);
        Debug.Log(purchaseMultiplier);
        Debug.Log(buyXVarValue);
    }
    
    private void buttonBuilder( // This chunk makes the buttons turn off/on as needed
    GameObject button,
    GameObject buttonText,
    GameObject stats,
    double numberOfVar,
    double varPerSec,
    double varValue,
    bool turnOffButton,
    double buyXVarValue)
    {
        // Uses the rounded gp the player sees, so the button lights up exactly when the shown
        // amount covers the price.
        currentGp = GlobalGp.totalGp;

        stats.GetComponent<Text>().text =
            "Ricks: " + numberOfVar + " @ " + varPerSec + " per sec";
        buttonText.GetComponent<Text> ().text =
            "Rick Servant " + System.Environment.NewLine +
                    FontScript.printBigNumberString(buyXVarValue) + " gp";
        if (currentGp >= buyXVarValue)
        {
            buttonText.GetComponent<Text> ().color = FontScript.white;
            button.GetComponent<Button> ().interactable = true;
            turnOffButton = false;
        }
        else
        // Just shows whether the undamaged & damaged version of the button should be lit up
        {
            buttonText.GetComponent<Text> ().color = FontScript.crimson;
            turnOffButton = true;
            button.GetComponent<Button> ().interactable = false;
        }
        if (turnOffButton == true)
        {
            buttonText.GetComponent<Text> ().color = FontScript.crimson;
            button.GetComponent<Button> ().interactable = false;
            turnOffButton = false;
        }
    }
}
