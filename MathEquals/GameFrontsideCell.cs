/*
 * Frame subclass that starts with a shadow and ColorHelper's light red background.
 */
using Xamarin.Forms;

namespace MathEquals
{
	public class GameFrontsideCell : Frame
    {
        public GameFrontsideCell() : base() {
            HasShadow = true;
            BackgroundColor = ColorHelper.AppColorLightRed;
        }

    }
}
