/*
 * Lays out one row of five equal-width category tiles in the order add, subtract, multiply,
 * divide, random. It gives the tile matching the given category the unlocked-blue background. Each
 * CategoryCell works out its own lock state, so this grid only chooses which tile is highlighted.
 * A category outside the five leaves every tile unhighlighted.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MathEquals
{
    public class CategoryGrid:Grid
    {
        public CategoryGrid(GameCategory gameCategory)
        {
            CategoryCell categoryCellAdd = new CategoryCell(GameCategory.Add);
            CategoryCell categoryCellSubtract = new CategoryCell(GameCategory.Subtract);
            CategoryCell categoryCellMultiply = new CategoryCell(GameCategory.Multiply);
            CategoryCell categoryCellDivide = new CategoryCell(GameCategory.Divide);
            CategoryCell categoryCellRandom = new CategoryCell(GameCategory.Random);

			// The highlight is set right after each cell's constructor returns. A cell's lock
			// check also assigns BackgroundColor, and when that check finishes asynchronously its
			// assignment lands after this one.
			switch(gameCategory)
			{

			case GameCategory.Add:
				categoryCellAdd.BackgroundColor = ColorHelper.AppColorUnlockedBlue;
				break;
			case GameCategory.Subtract:
				categoryCellSubtract.BackgroundColor = ColorHelper.AppColorUnlockedBlue;
				break;
			case GameCategory.Multiply:
				categoryCellMultiply.BackgroundColor = ColorHelper.AppColorUnlockedBlue;
				break;

			case GameCategory.Divide:
				categoryCellDivide.BackgroundColor = ColorHelper.AppColorUnlockedBlue;
				break;

			case GameCategory.Random:
				categoryCellRandom.BackgroundColor = ColorHelper.AppColorUnlockedBlue;
				break;


			}

            Padding = new Thickness(16,16,16,10);
            BackgroundColor = Color.Transparent;

            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.Fill;

            RowDefinitions.Add (new RowDefinition{Height = new GridLength(1, GridUnitType.Star)});

            // Five star columns give each tile a fifth of the width left after the 16-unit side
            // padding. For example, a 352-unit width leaves 320, so each tile gets 64.
            ColumnDefinitions.Add (new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            ColumnDefinitions.Add (new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            ColumnDefinitions.Add(new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            ColumnDefinitions.Add(new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            ColumnDefinitions.Add(new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});

            // Children.Add takes the column and then the row, so the tiles sit left to right in
            // the order they are created above.
            Children.Add(categoryCellAdd, 0, 0);
            Children.Add(categoryCellSubtract, 1, 0);
            Children.Add (categoryCellMultiply, 2, 0);
            Children.Add (categoryCellDivide, 3, 0);
            Children.Add(categoryCellRandom, 4, 0);
         
        }
    }
}
