/*
 * Holds shared UI text colours and a formatter that shortens large gp, pizza and XP numbers for
 * on-screen labels.
 */
using UnityEngine;

public class FontScript : MonoBehaviour
{
    public static Color32 crimson = new Color32(101, 34, 34, 255);
    public static Color32 white = new Color32(255, 255, 255, 255);
    public static Color32 yellow = new Color32(255, 255, 0, 255);
    public static Color32 red = new Color32(174, 0, 0, 255);
    public static Color32 green = new Color32(46, 200, 111, 255);
    public static Color32 questGreen = new Color32(18, 255, 0, 255);
    public static Color32 blue = new Color32(46, 200, 111, 255);

    public static string printBigNumberString(double value)
    // This is to convert big numbers into shorthands (i.e. K, M etc)
    {
        string val = "";
        string code = string.Empty;

        // Ranges are checked in order, so a value on a shared edge takes the earlier branch; for
        // example 250000 gives "250K", while values under 100000, including negatives, get plain
        // whole numbers.
        if (value >= 100000 & value <= 10000000)
        {
            val = (value / 1000).ToString("0");
            code = "K";
        }
        else
        if (value >= 10000000 & value <= 10000000000)
        {
            // One decimal place, so 12345678 gives "12.3M".
            val = (value / 1000000).ToString("0.0");
            code = "M";
        }
        else
        if (value >= 10000000000)
            val = value.ToString("0.00E+0");
        else
            val = value.ToString("0");

        return val + code;
    }
}
