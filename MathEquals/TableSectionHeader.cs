using Xamarin.Forms;

namespace MathEquals
{
    /// <summary>
    /// A table section's header cell; the Android renderer collapses it when its text is empty.
    /// </summary>
    public class TableSectionHeader : TextCell
    {
    }
}
