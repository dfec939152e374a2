/*
 * Applies the app's typefaces to labels and buttons. Each method picks a font through
 * Device.OnPlatform, whose arguments are the iOS, Android and Windows Phone values, so the named
 * face is used only on iOS and the system font of the same size elsewhere. Sizes default to 16.
 */
using Xamarin.Forms;

namespace MathEquals
{
    public class FontHelper
    {
        public static void SetRegularFont(Label labelToStyle, float fontSize = 16.0f)
        {
            // Assigning Font replaces any font set earlier on the label, including its size.
            labelToStyle.Font = Device.OnPlatform(
                Font.OfSize("Trench", fontSize),
                Font.SystemFontOfSize(fontSize),
                Font.SystemFontOfSize(fontSize));
        }

        public static void SetRegularFont(Button buttonToStyle, float fontSize = 16.0f)
        {
            buttonToStyle.Font = Device.OnPlatform(
                Font.OfSize("Trench", fontSize),
                Font.SystemFontOfSize(fontSize),
                Font.SystemFontOfSize(fontSize));
        }

        public static void SetThinFont(Label labelToStyle, float fontSize = 16.0f)
        {
            labelToStyle.Font = Device.OnPlatform(
                Font.OfSize("Trench-Thin", fontSize),
                Font.SystemFontOfSize(fontSize),
                Font.SystemFontOfSize(fontSize));
        }

        public static void SetThinFont(Button buttonToStyle, float fontSize = 16.0f)
        {
            buttonToStyle.Font = Device.OnPlatform(
                Font.OfSize("Trench-Thin", fontSize),
                Font.SystemFontOfSize(fontSize),
                Font.SystemFontOfSize(fontSize));
        }

        /// <summary>
        /// Uses the Aliquam face on iOS for game text rather than Trench.
        /// </summary>
        public static void SetRegularGameFont(Label labelToStyle, float fontSize = 16.0f)
        {
            labelToStyle.Font = Device.OnPlatform(
                Font.OfSize("Aliquam", fontSize),
                Font.SystemFontOfSize(fontSize),
                Font.SystemFontOfSize(fontSize));
        }
    }
}
