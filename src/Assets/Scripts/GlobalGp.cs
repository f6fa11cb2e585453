using System;
using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.

/// <summary>
/// Displayed gp is gpCount without the auto-sale lumps, plus a gain built up each frame at the
/// sales rate.
/// </summary>
public class GlobalGp : MonoBehaviour

{
    // This is the master data file for Gp, where it's counted and displayed.
    // It also takes into account Gp gains as the game time passes and gets to see whether
    // generation or sales AutoScripts have been activated.
    public GameObject GpDisplay;

    public static double gpCount;
    public double internalGp;
    public static double totalGp;

    public double gpFloat;
    public double gp;
    public double gpRounded;
    public double gpPerTick;
    public double gpIncrease;

    private void Update() //Constantly Update The Gp pool
    {
        if (AutoSell.sellingPizza)
        {
            // Spreads each second of sales across frames, e.g. 3 gp/sec at 60 fps adds 0.05 per
            // frame.
            gpPerTick = AutoSell.gpIncrease * Time.deltaTime;
            gpRounded ++;
        }
        else
        {
            gpPerTick = 0;
            gpRounded --;
        }

        gpIncrease += gpPerTick;

        // Removes the lump sums SellThePizza adds to gpCount so they are not counted twice.
        internalGp = gpCount - AutoSell.gpGainedFromAuto;

        gpFloat = internalGp + gpIncrease;
        gp = gpFloat - AutoSell.internalIncrease;
        // Halves round away from zero: 2.5 shows as 3 and -2.5 as -3.
        gpRounded = Math.Round(gp, MidpointRounding.AwayFromZero);

        // Purchase buttons and XP read this rounded value.
        totalGp = gpRounded;

        // Red at zero or below, green from 10,000,000 and white from 100,000. Smaller amounts are
        // yellow plain numbers.
        if (gpRounded <= 0)
        {
            ShowGp ();
            GpDisplay.GetComponent<Text>().color = FontScript.red;
        }
        else
        if (gpRounded >= 10000000)
        {
            ShowGp ();
            GpDisplay.GetComponent<Text>().color = FontScript.green;
        }
        else
        if (gpRounded >= 100000)
        {
            ShowGp ();
            GpDisplay.GetComponent<Text>().color = FontScript.white;
        }
        else
        {
            ShowGp ();
            GpDisplay.GetComponent<Text>().text = string.Empty + gpRounded;
            GpDisplay.GetComponent<Text>().color = FontScript.yellow;
        }
    }

    private void ShowGp ()
        {
            GpDisplay.GetComponent<Text>().text = string.Empty + FontScript.printBigNumberString (totalGp);
        }
}
