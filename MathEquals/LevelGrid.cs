/*
 * Lays out the level-select board for one game category as a five by five grid of LevelCell tiles
 * numbered 1 to 25. Every tile gets the same category, and each starts its own asynchronous unlock
 * and star lookup when it is constructed, so 25 lookups run for every board built. Taps are not
 * handled here; they surface through the static LevelCell.CellClicked event.
 */
using Xamarin.Forms;

namespace MathEquals
{
    
    public class LevelGrid : Grid
    {
        public LevelGrid(GameCategory gameCategory)
        {
            // Level numbers are fixed at 1 through 25; adding levels means adding tiles, rows and
            // placements below.
            LevelCell cell1 = new LevelCell(gameCategory, 1);
            LevelCell cell2 = new LevelCell(gameCategory, 2);
            LevelCell cell3 = new LevelCell(gameCategory, 3);
            LevelCell cell4 = new LevelCell(gameCategory, 4);
            LevelCell cell5 = new LevelCell(gameCategory, 5);
            LevelCell cell6 = new LevelCell(gameCategory, 6);
            LevelCell cell7 = new LevelCell(gameCategory, 7);
            LevelCell cell8 = new LevelCell(gameCategory, 8);
            LevelCell cell9 = new LevelCell(gameCategory, 9);
            LevelCell cell10 = new LevelCell(gameCategory, 10);
            LevelCell cell11 = new LevelCell(gameCategory, 11);
            LevelCell cell12 = new LevelCell(gameCategory, 12);
            LevelCell cell13 = new LevelCell(gameCategory, 13);
            LevelCell cell14 = new LevelCell(gameCategory, 14);
            LevelCell cell15 = new LevelCell(gameCategory, 15);
            LevelCell cell16 = new LevelCell(gameCategory, 16);
            LevelCell cell17 = new LevelCell(gameCategory, 17);
            LevelCell cell18 = new LevelCell(gameCategory, 18);
            LevelCell cell19 = new LevelCell(gameCategory, 19);
            LevelCell cell20 = new LevelCell(gameCategory, 20);
            LevelCell cell21 = new LevelCell(gameCategory, 21);
            LevelCell cell22 = new LevelCell(gameCategory, 22);
            LevelCell cell23 = new LevelCell(gameCategory, 23);
            LevelCell cell24 = new LevelCell(gameCategory, 24);
            LevelCell cell25 = new LevelCell(gameCategory, 25);

            // With five fixed 150-unit rows, the board is 750 units tall plus 10 top and 16 bottom
            // padding, 776 in all, whatever space the parent offers.
            Padding = new Thickness(16, 10, 16, 16);
            BackgroundColor = Color.Transparent;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.Fill;

            RowDefinitions.Add(new RowDefinition { Height = 150 });
            RowDefinitions.Add(new RowDefinition { Height = 150 });
            RowDefinitions.Add(new RowDefinition { Height = 150 });
            RowDefinitions.Add(new RowDefinition { Height = 150 });
            RowDefinitions.Add(new RowDefinition { Height = 150 });

            // Five equal star columns split the width left after the 16-unit side padding, so
            // tiles narrow with the screen while rows keep a fixed height.
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Placement is column then row, in row-major order: level n goes to column (n - 1) mod
            // 5 and row (n - 1) div 5, so level 13 lands at column 2, row 2, the center of the
            // board.
            Children.Add(cell1, 0, 0);
            Children.Add(cell2, 1, 0);
            Children.Add(cell3, 2, 0);
            Children.Add(cell4, 3, 0);
            Children.Add(cell5, 4, 0);

            Children.Add(cell6, 0, 1);
            Children.Add(cell7, 1, 1);
            Children.Add(cell8, 2, 1);
            Children.Add(cell9, 3, 1);
            Children.Add(cell10, 4, 1);

            Children.Add(cell11, 0, 2);
            Children.Add(cell12, 1, 2);
            Children.Add(cell13, 2, 2);
            Children.Add(cell14, 3, 2);
            Children.Add(cell15, 4, 2);

            Children.Add(cell16, 0, 3);
            Children.Add(cell17, 1, 3);
            Children.Add(cell18, 2, 3);
            Children.Add(cell19, 3, 3);
            Children.Add(cell20, 4, 3);

            Children.Add(cell21, 0, 4);
            Children.Add(cell22, 1, 4);
            Children.Add(cell23, 2, 4);
            Children.Add(cell24, 3, 4);
            Children.Add(cell25, 4, 4);
        }
    }
}
