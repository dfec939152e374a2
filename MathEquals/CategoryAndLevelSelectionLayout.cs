/*
 * Stacks a category strip, a thin red separator and a vertically scrolling level list into one
 * single-column grid, all built from the same GameCategory. The star-sized bottom row gives the
 * level list whatever height is left after the fixed rows.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MathEquals
{
    public class CategoryAndLevelSelectionLayout : Grid
    {
        public CategoryAndLevelSelectionLayout(GameCategory gameCategory)
        {
           

            CategoryGrid categoryGrid = new CategoryGrid(gameCategory);

            StackLayout separator = new StackLayout()
            {
                BackgroundColor = ColorHelper.AppColorLightRed,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            LevelGrid levelGrid = new LevelGrid(gameCategory);
            // Wrapping the level grid in a vertical ScrollView lets its content grow taller than
            // the star row without being clipped.
            ScrollView levelView = new ScrollView()
            {
                
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = ScrollOrientation.Vertical,
                VerticalOptions = LayoutOptions.Fill,
                Content = levelGrid

            };
         


            BackgroundColor = ColorHelper.AppColorLightestBlue;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;

            // Rows are 100 and 3 units for the strip and separator. On a short screen only the
            // star row shrinks, for example to 400 of a 503-unit height.
            RowDefinitions.Add (new RowDefinition{Height = 100});
            RowDefinitions.Add (new RowDefinition{Height = 3});
            RowDefinitions.Add (new RowDefinition{Height = new GridLength(1, GridUnitType.Star)});

            ColumnDefinitions.Add (new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});

            Children.Add(categoryGrid, 0, 0);
            Children.Add(separator, 0, 1);
            Children.Add(levelView, 0, 2);

            // Adds 7 units of space below the level list only.
            Padding = new Thickness(0,0,0,7);

        }
    }
}
