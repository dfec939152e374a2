/*
 * Shadowless dark red frame used as a card's turned-up face off Android.
 */
using Xamarin.Forms;

namespace MathEquals
{
    public class GameBacksideCell : Frame
    {
        public GameBacksideCell ()
        {
            HasShadow = false;
            BackgroundColor = ColorHelper.AppDarkRed;
        }
    }
}
