/*
 * Returns one of seven fixed opaque pastel colors, chosen at random on each call.
 */
using UnityEngine;

public class RandColor
{
    public static Color getColor()
    {
        // The integer overload of Range excludes its upper bound, so this yields 1 to 7 and the
        // magenta default is never reached.
        int random = UnityEngine.Random.Range(1, 8);
        switch (random)
        {
            case 1:
                return new Color32(244, 122, 122, 255);
            case 2:
                return new Color32(187, 122, 244, 255);
            case 3:
                return new Color32(244, 122, 180, 255);
            case 4:
                return new Color32(122, 128, 244, 255);
            case 5:
                return new Color32(122, 199, 244, 255);
            case 6:
                return new Color32(122, 244, 133, 255);
            case 7:
                return new Color32(244, 200, 122, 255);
            default:
                return Color.magenta;
        }
    }
}
