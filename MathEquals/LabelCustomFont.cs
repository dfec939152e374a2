/*
 * A Label subclass with no added behavior; it acts as a Label.
 */
using Xamarin.Forms;

namespace MathEquals
{
    public class LabelCustomFont : Label
    {
        public LabelCustomFont()
        {
        }
    }
}
