/*
 * Event arguments holding one GameCell, which is set through the property after construction.
 */
using System;
using Xamarin.Forms;

namespace MathEquals
{
    public class GameCellClickedEventArgs : EventArgs
    {
        public GameCell gameCell { set; get; }
        public GameCellClickedEventArgs():base()
        {
        }
    }
}
