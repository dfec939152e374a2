/*
 * Carries the clicked CategoryCell's category to handlers of the static CellClicked event.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MathEquals
{
    public class CategoryCellClickedEventArgs: EventArgs
    {
        public GameCategory gameCategory { get; set; }

        public CategoryCellClickedEventArgs()
        {
        }

    }
}
