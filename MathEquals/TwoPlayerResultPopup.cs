/*
 * Builds a full-size coloured panel that reports a finished two-player round, with a title, a
 * score line and two tap targets. The constructor first lays out placeholder labels and the button
 * row. It then compares the two match counts, and one branch sets the title text, the panel colour
 * and the analytics event together. The close and retry taps only call back into the page passed
 * in, so that page decides what closing or restarting means.
 */
using System;
using Xamarin.Forms;

namespace MathEquals
{
    public class TwoPlayerResultPopup : Frame
    {

        /// <summary>
        /// Page that owns this popup; the two tap handlers use it to hand control back.
        /// </summary>
        private GameTwoPlayerPage _parentPage;

        public TwoPlayerResultPopup(GameTwoPlayerPage parentPage, int numberOfMatchesForPlayer1, int numberOfMatchesForPlayer2)
        {
            _parentPage = parentPage;

            // Placeholder text; it is replaced below once the winner is known.
            var labelResultTitle = new LabelCustomFont
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                Text = "Abc"
            };
            FontHelper.SetRegularFont(labelResultTitle, 100f);


            // Placeholder text; it is replaced by the two-line score summary at the end of the
            // constructor.
            var labelResultDescription = new LabelCustomFont()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                Text = "Def"
            };
            FontHelper.SetRegularFont(labelResultDescription, 60f);

            var imageCancel = new Image
            {

                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Source = "cancel_48.png"
            };

            // Transparent button placed over the image in the same grid cell. It is added after
            // the image, so it sits on top and takes the taps while the icon shows through.
            var buttonCancel = new Button
            {
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            buttonCancel.Clicked += OnButtonImageCloseClicked;

            var gridButtonsCancel = new Grid()
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            gridButtonsCancel.Children.Add(imageCancel);
            gridButtonsCancel.Children.Add(buttonCancel);


            var imageRetry = new Image
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Source = "redo_48.png"
            };

            var buttonRetry = new Button
            {
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            buttonRetry.Clicked += OnButtonImageRestartClicked;

            var gridButtonsRetry = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            gridButtonsRetry.Children.Add(imageRetry);
            gridButtonsRetry.Children.Add(buttonRetry);

            // The two outer star columns share the spare width equally. This centres the cancel
            // cell (70) and the retry cell (70), with an empty 75-wide column 2 between them.
            var gridButtons = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition {Height = new GridLength (1,GridUnitType.Star)},
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength (1,GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength (70)},
                    new ColumnDefinition {Width = new GridLength (75)},
                    new ColumnDefinition {Width = new GridLength (70)},
                    new ColumnDefinition {Width = new GridLength (1,GridUnitType.Star)},
                }
            };
            gridButtons.Children.Add(gridButtonsCancel, 1, 0);
            gridButtons.Children.Add(gridButtonsRetry, 3, 0);



            // Three equal star rows, holding in order the title, the score text and the button
            // row.
            var grid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition {Height = new GridLength (1,GridUnitType.Star)},
                    new RowDefinition {Height = new GridLength (1,GridUnitType.Star)},
                    new RowDefinition {Height = new GridLength (1,GridUnitType.Star)},
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength (1,GridUnitType.Star)},
                }
            };
            grid.Children.Add(labelResultTitle, 0, 0);
            grid.Children.Add(labelResultDescription, 0, 1);
            grid.Children.Add(gridButtons, 0, 2);

            Content = grid;

            Padding = 50;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;

            // Only strictly more matches wins. Equal counts, including 0 and 0, fall through to
            // the draw branch, so 3 against 3 gives "Draw game" on purple.
            if (numberOfMatchesForPlayer1 > numberOfMatchesForPlayer2)
            {
                labelResultTitle.Text = "Player 1 wins";
                BackgroundColor = ColorEx.Red;
                DependencyService.Get<IAnalytics>().TrackMultiplayerWinForPlayer1();
            }
            else
            {
                if (numberOfMatchesForPlayer1 < numberOfMatchesForPlayer2)
                {
                    labelResultTitle.Text = "Player 2 wins";
                    BackgroundColor = ColorEx.Blue;
                    DependencyService.Get<IAnalytics>().TrackMultiplayerWinForPlayer2();
                }
                else
                {
                    labelResultTitle.Text = "Draw game";
                    BackgroundColor = ColorEx.Purple;
                    DependencyService.Get<IAnalytics>().TrackMultiplayerDraw();
                }
              
            }

            // With 4 and 2 this reads "Player 1 got 4 card matches ", then on a new line "Player 2
            // got 2 card matches".
            labelResultDescription.Text = "Player 1 got " + numberOfMatchesForPlayer1 + " card matches " + "\nPlayer 2 got " + numberOfMatchesForPlayer2 + " card matches";
        }

        /// <summary>
        /// Leaves hiding the popup to the parent page.
        /// </summary>
        void OnButtonImageCloseClicked(object sender, EventArgs e)
        {
            _parentPage.CloseResultPopup();
        }

        /// <summary>
        /// Leaves resetting the round to the parent page.
        /// </summary>
        void OnButtonImageRestartClicked(object sender, EventArgs e)
        {
            _parentPage.RestartTwoPlayerGameMode();
        }
    }
}
