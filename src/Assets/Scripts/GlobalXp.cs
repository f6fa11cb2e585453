using System;
using UnityEngine;
using UnityEngine.UI;

public class GlobalXp : MonoBehaviour
{
    // This is the master script for all XP and Level functions.
    // Pizza & Gp generation adds to XP, and levelling up means you produce even more pizza.
    // This keeps player on their toes around balancing Gp expenditure and create a greater danger of inflation.
    public static double cookingXp;
    public static double extraCookingXp = 0;
    public double cookingXpTarget = 5; // This is the next lvl-up point
    public double cookingLvl = 1;

    public GameObject statusBox;
    public GameObject LvlText;

    public static string cookingName = "Cooking";

    public static double pizzaPerSecMultiplier = 1;
    
    public float internalPizza;
    public float internalGp;

    private void Update()
    {

        // XP comes from what is held now: 10% of pizzas and of gp plus quest bonuses, so spending
        // lowers it. E.g. 30 pizza and 20 gp give about 5 XP.
        cookingXp = GlobalPizzas.totalPizza * 0.10f + GlobalGp.totalGp * 0.10f + extraCookingXp;

        // At most one level per frame. Targets grow by 2.11 each time: 5, 10.55, about 22.26.
        if (cookingXp >= cookingXpTarget)
        {
            cookingXpTarget *= 2.11f;
            cookingLvl += 1;
            
            // Each level doubles the pizza rate AutoPizza uses.
            pizzaPerSecMultiplier *= 2;
            
            statusBox.GetComponent<Text>().text =
                "Congratulations, you've just advanced a " + cookingName + " Level! Your" 
                + " " + cookingName + " " + "is now" + " " + cookingLvl + ".";
            statusBox.GetComponent<Animation>().Play("StatusAnim");
        }

        LvlText.GetComponent<Text>().text =
            cookingName + "Level: " + cookingLvl + " / 99" + System.Environment.NewLine +
            "XP: " + FontScript.printBigNumberString(cookingXp) +
            " / " + FontScript.printBigNumberString(cookingXpTarget);
    }
}
