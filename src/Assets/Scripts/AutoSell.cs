using System.Collections;
using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

/// <summary>
/// Turns pizza into gp once per second at the General Store sales rate.
/// </summary>
public class AutoSell : MonoBehaviour
{
    public static bool sellingPizza = false;
    public static double gpIncrease = 1;
    public static double internalIncrease;
    public static double gpGainedFromAuto = 0;
    private void Update()
    {
        // Unlike every other feature, Gp generation is beyond the control of the player. So we let
        // the gp change regularly according to the delta time. This means that, for example, if the
        // framerate drops, it will still always be equal to the number you see.

        gpIncrease = GlobalGeneral.generalPerSec;
        internalIncrease = gpIncrease;

        if (sellingPizza == false)
        {
            // Set before starting so only one sale runs per second; GlobalGp reads it to spread
            // the gain over frames.
            sellingPizza = true;

            StartCoroutine(SellThePizza());
        }
    }

    IEnumerator SellThePizza() // Sells pizza for gp based on the sales rate
    {
        // If fewer pizzas are held than one second's sales, nothing is sold and the flag clears at
        // once, so another try happens next frame.
        if (GlobalPizzas.totalPizza < internalIncrease)
        {
            sellingPizza = false;
        }
        else
        {
            gpGainedFromAuto += internalIncrease;
            GlobalGp.gpCount += internalIncrease;
            GlobalPizzas.pizzaCount -= internalIncrease;

            yield return new WaitForSeconds(1);

            sellingPizza = false;
        }
    }
}
