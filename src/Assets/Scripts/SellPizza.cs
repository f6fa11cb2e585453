using UnityEngine;
using UnityEngine.UI;

public class SellPizza : MonoBehaviour
{
    public GameObject statusBox;

    public GameObject sellPizza;

    public Sprite coin1;
    public Sprite coin2;
    public Sprite coin3;
    public Sprite coin4;
    public Sprite coin5;
    public Sprite coin25;
    public Sprite coin100;
    public Sprite coin250;
    public Sprite coin1000;
    public Sprite coin10000;
    
     public void PointerDown ()
    // For when you start clicking the Sell Pizza button
    // Adds an animation to sink in slightly and shrink into itself.
    {
        sellPizza.GetComponent<Animation>().Play("SellPizzaAnim");
    }

    public void Update()
    // Picks the coin picture for the Sell Pizza button based on how much Gp you hold.
    {
        // Change the appearance of the button to reflect the Gp you currently have.

        if (GlobalGp.totalGp <= 1)
        {
            sellPizza.GetComponent<Image>().sprite = coin1;
        }
        else
        if (GlobalGp.totalGp == 2)
        {
            sellPizza.GetComponent<Image>().sprite = coin2;
        }
        else
        if (GlobalGp.totalGp == 3)
        {
            sellPizza.GetComponent<Image>().sprite = coin3;
        }
        else
        if (GlobalGp.totalGp == 4)
        {
            sellPizza.GetComponent<Image>().sprite = coin4;
        }
        else
        if (GlobalGp.totalGp >= 5 && GlobalGp.totalGp <= 25)
        {
            sellPizza.GetComponent<Image>().sprite = coin5;
        }
        else
        if (GlobalGp.totalGp >= 25 && GlobalGp.totalGp <= 100)
        {
            sellPizza.GetComponent<Image>().sprite = coin25;
        }
        else
        if (GlobalGp.totalGp >= 100 && GlobalGp.totalGp <= 250)
        {
            sellPizza.GetComponent<Image>().sprite = coin100;
        }
        else
        if (GlobalGp.totalGp >= 250 && GlobalGp.totalGp <= 1000)
        {
            sellPizza.GetComponent<Image>().sprite = coin250;
        }
        else
        if (GlobalGp.totalGp >= 1000 && GlobalGp.totalGp <= 10000)
        {
            sellPizza.GetComponent<Image>().sprite = coin1000;
        }
        else
        {
            sellPizza.GetComponent<Image>().sprite = coin10000;
        }
    }

    public void PointerUp ()
    // For when you release the Sell Pizza button. It has a TL;DR pizza requirement.
    // Also any pizza you don't have should trigger a notification, so the player
    // Knows they can't sell pizza they don't have.
    {
        // Only exactly zero shows the message. totalPizza is rounded up, so any positive fraction
        // counts as 1.
        if (GlobalPizzas.totalPizza == 0)
        {
            statusBox.GetComponent<Text>().text = "Not enough Pizzas to sell!";
            statusBox.GetComponent<Animation>().Play("StatusAnim");
        }
        else
        {
            // One pizza sells for one gp, changed directly, so the display updates with no
            // smoothing.
            GlobalPizzas.pizzaCount --;
            GlobalGp.gpCount ++;
        }
    }
}
