using System;
using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

public class GlobalPizzas : MonoBehaviour
{
    // This is the master data file for pizza, where it's counted and displayed.
    // It also takes into account pizza gains as the game time passes and gets to see whether
    // an AutoScript has been activated (or financed!)
    public static double pizzaCount;

    public double pubPizzaTotal;
    public double pizzaPerSecond;

    public GameObject PizzaDisplay; 
    public GameObject PizzaStats; 

    public static double totalPizza;
    public double internalPizza;

    public double pizzaFloat;
    public double pizza;
    public double pizzaRounded;
    public double pizzaPerTick;
    public double pizzaIncrease;

    private void Update() //Constantly Update The Pizza pool
    {
        // Read before this frame's recalculation, so it holds last frame's total.
        pubPizzaTotal = totalPizza;
        internalPizza = pizzaCount;
        pizzaPerSecond = AutoPizza.pizzaIncrease;

        if (AutoPizza.creatingPizza)
        { 
            // Same smoothing as gp: pizza is added per frame at the auto rate, e.g. 12/sec at 60
            // fps adds 0.2 per frame.
            pizzaPerTick = AutoPizza.pizzaIncrease * Time.deltaTime;
            pizzaRounded ++;
        } 
        else
        {
            pizzaPerTick = 0;
            pizzaRounded --;
        }

        pizzaIncrease += pizzaPerTick;

        // Removes the auto lumps already added to pizzaCount so they are not counted twice.
        internalPizza = pizzaCount - AutoPizza.pizzaGainedFromAuto;

        pizzaFloat = internalPizza + pizzaIncrease;
        pizza =  pizzaFloat;
        // Rounds up, so 4.05 counts as 5. Selling, quests and XP all read this value.
        pizzaRounded = Math.Ceiling(pizza);

        totalPizza = pizzaRounded;

        if (totalPizza < 0)
        {
            PizzaDisplay.GetComponent<Text>().text =
                FontScript.printBigNumberString(totalPizza) + " " + "Pizzas";
        }
        else
        {
            PizzaDisplay.GetComponent<Text>().text =
                FontScript.printBigNumberString(totalPizza) + " " + "Pizzas";
        }

        // CASING USED TO INDICATE WHETHER THE PLURAL OF PIZZA IS REQUIRED
        if (pizzaPerSecond <= 0)
        {
            // A rate of zero or less hides the line.
            PizzaStats.GetComponent<Text>().text = string.Empty;
        }
        else
        if (pizzaPerSecond == 1)
        {
            // Exactly 1 uses the singular "Pizza".
            PizzaStats.GetComponent<Text>().text =
                "You're making " + pizzaPerSecond + " " + "Pizza" + " " + "per second!";
        }
        else
        {
            PizzaStats.GetComponent<Text>().text =
                "You're making " + FontScript.printBigNumberString(pizzaPerSecond) + " " + "Pizzas" + " " + "per second!";
        }
    }
}
