using Xamarin.Forms;

namespace MathEquals
{
    /// <summary>
    /// The two-player colours: player 1 red, player 2 blue, a draw purple.
    /// </summary>
    public static class ColorEx
    {
        public static Color Red = ColorHelper.AppColorRed;
        public static Color Blue = ColorHelper.AppColorDarkBlue;
        public static Color Purple = Color.Purple;
    }
}
