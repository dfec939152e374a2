/*
 * Builds one tappable tile of a level-select screen: a level caption above a row of three star
 * images, tinted by whether the level is unlocked. The constructor lays out the controls with gray
 * stars, then starts an unawaited async fill. That fill checks the unlock state, reads the earned
 * star count from the local database row for the tile's category and level, and swaps images and
 * colors. Only after the fill finishes is a tap handler attached, and taps then raise one static
 * event shared by every tile.
 */
using Xamarin.Forms;
using System;

namespace MathEquals
{
    public class LevelCell : Frame
    {
        /// <summary>
        /// Static, so one subscription receives taps from every tile in every grid; the sender is
        /// the tapped tile and the arguments are a LevelCellClickedEventArgs. A subscriber stays
        /// referenced by this event until it detaches.
        /// </summary>
        public static event EventHandler CellClicked;

        GameCategory _gameCategoryThisCell;
        LabelCustomFont _labelLevel;
        Image _imageStar1;
        Image _imageStar2;
        Image _imageStar3;
        Grid _grid;
        int _levelThisCell;

        public LevelCell(GameCategory gameCategory, int level)
        {
            _gameCategoryThisCell = gameCategory;
            _levelThisCell = level;

            _labelLevel = new LabelCustomFont() { 
                VerticalOptions = LayoutOptions.FillAndExpand, 
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
            };
            FontHelper.SetRegularFont(_labelLevel, 38);

            _imageStar1 = new Image {
                Source = "star_gray_50.png",
            };
            _imageStar2 = new Image {
                Source = "star_gray_50.png",
            };
            _imageStar3 = new Image {
                Source = "star_gray_50.png",
            };

            // Three equal columns hold one star image each; the side and bottom padding inset the
            // stars from the tile edge.
            var gridStars = new Grid { 
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength (1, GridUnitType.Star) } 
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
                }, 
                Padding = new Thickness(15, 0, 15, 10),
            };

            gridStars.Children.Add(_imageStar1, 0, 0);
            gridStars.Children.Add(_imageStar2, 1, 0);
            gridStars.Children.Add(_imageStar3, 2, 0);

            // Rows are sized 2 to 1, so the caption takes two thirds of the inner height and the
            // stars take the last third.
            var gridInsideCell = new Grid { 
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength (2, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength (1, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
                }
            };

            gridInsideCell.Children.Add(_labelLevel, 0, 0);
            gridInsideCell.Children.Add(gridStars, 0, 1);

            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
            // The outer grid wraps the inner layout so that a locked tile can later drop its lock
            // image into the same single cell, drawn over the caption and stars.
            _grid = new Grid {
                Children =
                {
                    gridInsideCell
                }
            };
            Content = _grid;

            HasShadow = false;
            Padding = 10;

            // Called without await, so the constructor returns at the first awaited lookup. A new
            // tile shows gray stars and the Frame's default background until the lookup completes.
            FillCellWithData();
        }

        async void FillCellWithData()
        {
            _labelLevel.Text = "Level " + _levelThisCell;
            // Locked levels skip every star lookup. Unlocked ones fetch the row for this category
            // and level, and a missing row, or a category outside the five branches, keeps stars
            // at 0.
            if (await LevelUnlockHelper.LevelIsUnlocked(_gameCategoryThisCell, _levelThisCell))
            {
                int stars = 0;
                if (_gameCategoryThisCell == GameCategory.Add)
                {
                    CategoryAddData addData = await App.LocalDB.GetCategoryAddDataWithLevelAsync(_levelThisCell);
                    if (addData != null)
                        stars = addData.StarsEarned;
                }
                else if (_gameCategoryThisCell == GameCategory.Subtract)
                {
                    CategorySubtractData subtractData = await App.LocalDB.GetCategorySubtractDataWithLevelAsync(_levelThisCell);
                    if (subtractData != null)
                        stars = subtractData.StarsEarned;
                }
                else if (_gameCategoryThisCell == GameCategory.Multiply)
                {
                    CategoryMultiplyData multiplyData = await App.LocalDB.GetCategoryMultiplyDataWithLevelAsync(_levelThisCell);
                    if (multiplyData != null)
                        stars = multiplyData.StarsEarned;
                }
                else if (_gameCategoryThisCell == GameCategory.Divide)
                {
                    CategoryDivideData divideData = await App.LocalDB.GetCategoryDivideDataWithLevelAsync(_levelThisCell);
                    if (divideData != null)
                        stars = divideData.StarsEarned;
                }
                else if (_gameCategoryThisCell == GameCategory.Random)
                {
                    CategoryRandomData randomData = await App.LocalDB.GetCategoryRandomDataWithLevelAsync(_levelThisCell);
                    if (randomData != null)
                        stars = randomData.StarsEarned;
                }
                // Star counts outside 1 to 3, including 0, leave the gray images from the
                // constructor in place. A count of 1 or 2 keeps the remaining slots gray.
                if (stars == 1)
                {
                    _imageStar1.Source = "star_48.png";
                    _imageStar2.Source = "star_gray_50.png";
                    _imageStar3.Source = "star_gray_50.png";
                }
                else if (stars == 2)
                {
                    _imageStar1.Source = "star_48.png";
                    _imageStar2.Source = "star_48.png";
                    _imageStar3.Source = "star_gray_50.png";
                }
                else if (stars == 3)
                {
                    _imageStar1.Source = "star_48.png";
                    _imageStar2.Source = "star_48.png";
                    _imageStar3.Source = "star_48.png";
                }

                this.BackgroundColor = ColorHelper.AppColorUnlockedBlue;
            }
            else
            {
                // Locked tiles get a dimmed caption color and empty star sources, so no star slots
                // are shown.
                this.BackgroundColor = ColorHelper.AppColorBlue;
                _labelLevel.TextColor = ColorHelper.AppColorDarkGray;
                var imageView = new Image {
                    Source = "lock_small.png",
                    Scale = 0.8,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.Center,
                };
                _imageStar1.Source = string.Empty;
                _imageStar2.Source = string.Empty;
                _imageStar3.Source = string.Empty;

                // Added without a row or column, so it sits in cell 0,0 on top of the inner grid,
                // anchored bottom center and scaled to 80 percent.
                _grid.Children.Add(imageView);
            }

            // Attached only after the branch above finishes, for locked and unlocked tiles alike,
            // so a tap before the lookups complete raises nothing. This method runs once per tile,
            // so each tile gets one recognizer.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += OnTapped;
            _grid.GestureRecognizers.Add(tapGestureRecognizer);
        }

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it passes this tile's category and
        /// level, which a handler reads by casting the EventArgs to LevelCellClickedEventArgs.
        /// </summary>
        void OnTapped(object s, EventArgs e) { 
            if (CellClicked != null)
            {
                CellClicked(this, new LevelCellClickedEventArgs {
                    gameCategory = _gameCategoryThisCell,
                    level = _levelThisCell
                });
            }
        }
    }

    /// <summary>
    /// Payload of CellClicked, identifying the tapped tile's category and level number.
    /// </summary>
    public class LevelCellClickedEventArgs : EventArgs
    {
        public GameCategory gameCategory { get; set; }
        public int level { get; set; }
    }
}
