/*
 * Holds the app's palette as static colors built from 0–255 RGB channels, so pages share one set
 * of blues, reds and grays.
 */
using Xamarin.Forms;

namespace MathEquals
{
    public class ColorHelper
    {
        /// <summary>
        /// These are mutable static fields, so assigning one changes the color for every later
        /// reader.
        /// </summary>
        public static Color AppColorDarkBlue = Color.FromRgb(6, 120, 207);
        public static Color AppColorBlue = Color.FromRgb(50, 153, 187);
        public static Color AppColorLightBlue = Color.FromRgb(185, 234, 248);
        public static Color AppColorLightestBlue = Color.FromRgb(196, 234, 253);
        public static Color AppDarkRed = Color.FromRgb(201, 6, 18);
        public static Color AppColorRed = Color.FromRgb(244, 52, 63);
        public static Color AppColorLightRed = Color.FromRgb(255, 87, 86);

        public static Color AppColorUnlockedBlue = Color.FromRgb(87, 181, 215);

        public static Color AppColorDarkGray = Color.FromRgb(79, 79, 79);
        public static Color AppColorDisabledText = Color.FromRgb(159, 159, 159);
    }
}
