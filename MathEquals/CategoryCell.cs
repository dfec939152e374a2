/*
 * Builds one tappable tile for a game category: a three-column grid with a lock image and the
 * category's operator sign, plus a transparent button that raises the shared static CellClicked
 * event with that category. The constructor starts DetermineBackgroundColor without awaiting it,
 * so the lock check can finish after construction. Until it does, the button is not a child and
 * taps reach nothing. When the check finishes, it hides the lock for unlocked categories or greys
 * the sign for locked ones, then adds the button last so it lies over the grid.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MathEquals
{
    public class CategoryCell:Grid
    {
        private GameCategory _gameCategoryThisCell;
        private Label _labelCategory;
        private Button _buttonCell;
        private Image _imageLock;

        /// <summary>
        /// Static, so every cell raises the same event. Handlers tell cells apart by the category
        /// in CategoryCellClickedEventArgs, and they stay referenced until they are removed.
        /// </summary>
        public static event EventHandler CellClicked;

        public CategoryCell(GameCategory gameCategory)
        {
            _gameCategoryThisCell = gameCategory;

            string equationSign = string.Empty;

            // Maps the category to its displayed sign. Any value outside the five cases falls back
            // to "+", like Add.
            switch(gameCategory)
            {

                case GameCategory.Add:
                    equationSign = "+";
                    break;
                case GameCategory.Subtract:
                    equationSign = "-";
                    break;
                case GameCategory.Multiply:
                    equationSign = "x";
                    break;

                case GameCategory.Divide:
                    equationSign = "/";
                    break;

                case GameCategory.Random:
                    equationSign = "?";
                    break;

                    default:
                    equationSign = "+";
                    break;
            }

            _imageLock = new Image()
            {
                Source = "lock_small.png",
                Scale = .8
            };

            _labelCategory = new Label ()
            {
                Text = equationSign,
                TextColor = Color.Black,
                FontSize = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center

            };

            Grid grid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
          
            grid.RowDefinitions.Add (new RowDefinition{Height = new GridLength(1, GridUnitType.Star)});

          
            // Three equal columns: the lock goes in the first and the sign in the middle. The
            // empty third column keeps the sign centred in the tile.
            grid.ColumnDefinitions.Add (new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            grid.ColumnDefinitions.Add (new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            grid.ColumnDefinitions.Add (new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});

            grid.Children.Add (_imageLock, 0, 0);
            grid.Children.Add (_labelCategory, 1, 0);


            _buttonCell = new Button ()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,

            };

            _buttonCell.Clicked += OnButtonCellClicked;

            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;

            Children.Add (grid);

            // Called without await, so the constructor returns before the unlock lookup completes,
            // and an exception from that async void method cannot be caught here.
            DetermineBackgroundColor(gameCategory);

        }

        void OnButtonCellClicked (object sender, EventArgs e)
        {
            // The null check skips raising the event when nothing is subscribed.
            if (CellClicked != null){
                CellClicked(this, new CategoryCellClickedEventArgs(){gameCategory = _gameCategoryThisCell});
            }
        }

        /// <summary>
        /// Add is never locked. The other four categories are unlocked when LevelUnlockHelper
        /// reports their level 1 as unlocked, and any category outside the switch stays locked.
        /// </summary>
        private async void DetermineBackgroundColor(GameCategory gameCategory)
        {

            bool shouldBeLocked = true;

            switch(gameCategory)
            {

                case GameCategory.Add:
                    //if level 1 of Add is unlocked, you never get the lock
                    shouldBeLocked = false;
                    break;
                case GameCategory.Subtract:

                    if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Subtract, 1))
                        shouldBeLocked = false;
                    
                    break;
                case GameCategory.Multiply:

                    if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Multiply, 1))
                        shouldBeLocked = false;

                    break;

                case GameCategory.Divide:

                    if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Divide, 1))
                        shouldBeLocked = false;

                    break;

                case GameCategory.Random:

                    if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Random, 1))
                        shouldBeLocked = false;

                    break;


            }

            // Both branches set the same background, so locked and unlocked cells differ only in
            // the lock image and the sign colour. For Add this runs inside the constructor; for
            // the others it runs once the lookup completes.
            if (shouldBeLocked)
            {
                _labelCategory.TextColor = ColorHelper.AppColorDarkGray;
                BackgroundColor = ColorHelper.AppColorBlue;

            } else { 

                _imageLock.IsVisible = false;
                BackgroundColor = ColorHelper.AppColorBlue;
            }
            
            // Added last, so the transparent button covers the whole single-cell grid and takes
            // taps. It is added only once, after the lock state is known.
            Children.Add (_buttonCell);

        }

    }
}
