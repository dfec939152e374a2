/*
 * Draws a score bar between two "card matches" labels, where a red box laid over a blue box splits
 * the middle width between the players. SetupBar must run first, once the boxes have real bounds.
 * It stores the full width and resets the split to 50/50 instantly. UpdateBar then turns the two
 * match counts into player two's rounded percentage and sets the red box to the rest of the width.
 * It animates the change on the main thread, choosing the easing by whether player two's share
 * rose or fell.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MathEquals
{
    public class WinBarLayout:StackLayout
    {
        /// <summary>
        /// Blue box. It is never animated, so its bounds give the full bar width.
        /// </summary>
        private BoxView _progressBar;
        /// <summary>
        /// Red box stacked over the blue one, because it is added after it. Its width is player
        /// one's share, and the blue left visible beside it is player two's share.
        /// </summary>
        private BoxView _backgroundProgressBar;
        /// <summary>
        /// Target rectangle for the red box. Position and height come from its bounds in SetupBar,
        /// and only Width changes afterwards.
        /// </summary>
        private Rectangle _newPosition;
        private Grid _progressBarLayer;

        private Label _labelPlayer1Matches;
        private Label _labelPlayer2Matches;

        /// <summary>
        /// Player two's share from the previous update, compared against the new share to pick the
        /// easing. It starts at the even split.
        /// </summary>
        private double _lastPercentagePlayerTwo = 50;
        Rectangle _originalSize;

        public WinBarLayout()
        {
            _progressBar = new BoxView
            {
                BackgroundColor = ColorEx.Blue,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            _backgroundProgressBar = new BoxView
            {
                BackgroundColor = ColorEx.Red,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            _progressBarLayer = new Grid()
            {
                BackgroundColor = ColorHelper.AppColorBlue,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            _progressBarLayer.Children.Add(_progressBar);
            _progressBarLayer.Children.Add(_backgroundProgressBar);


            _labelPlayer1Matches = new Label
            {
                Text = "0 card matches for Player 1",
                TextColor = ColorHelper.AppColorLightestBlue,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
            };

            _labelPlayer2Matches = new Label
            {
                Text = "0 card matches for Player 2",
                TextColor = ColorHelper.AppColorLightestBlue,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
            };

            // The labels take 2 parts each and the bar takes 4, so the bar gets half the row
            // width.
            var gridAllElements = new Grid()
            {
                Padding = new Thickness (5,0,5,0),
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition {Height = new GridLength(1,GridUnitType.Star)},
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength(2,GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(4,GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(2,GridUnitType.Star)},
                }
            };

            gridAllElements.Children.Add(_labelPlayer1Matches, 0, 0);
            gridAllElements.Children.Add(_progressBarLayer, 1, 0);
            gridAllElements.Children.Add(_labelPlayer2Matches, 2, 0);

            Padding = 6;
            BackgroundColor = ColorHelper.AppColorBlue;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            Children.Add(gridAllElements);
        }

        public void SetupBar()
        {
            // A fresh game always starts from an even split.
            double percentagePlayerTwo = 50;

            _lastPercentagePlayerTwo = percentagePlayerTwo;
            var newWidth = _progressBar.Bounds.Width*(percentagePlayerTwo/100);
            _newPosition = _backgroundProgressBar.Bounds;
            // The full width is taken from the blue box, which is never moved, so neither this
            // split nor later updates measure from a red box that an earlier game shrank.
            _originalSize = _progressBar.Bounds;
            _newPosition.Width = _originalSize.Width - newWidth;

            Device.BeginInvokeOnMainThread(async () =>
            {
                // Zero duration moves the red box at once instead of animating it.
                await _backgroundProgressBar.LayoutTo(_newPosition, 0);

            });
        }

        /// <summary>
        /// The returned task completes as soon as the new width is computed. The label changes and
        /// the one-second animation are queued to the main thread and are not awaited.
        /// </summary>
        public async Task UpdateBar(int matchesForPlayerOne, int matchesForPlayerTwo)
        {
            try
            {
                int total = matchesForPlayerOne + matchesForPlayerTwo;
                double percentagePlayerTwo;

                if (total > 0)
                {
                    // Math.Round rounds halves to even, so 3 of 4 gives 75, but 1 of 8 gives 12.5,
                    // which rounds to 12. With no matches at all the share stays 50, avoiding
                    // division by zero.
                    percentagePlayerTwo = Math.Round(100d * matchesForPlayerTwo / total);
                }
                else {
                    percentagePlayerTwo = 50;
                }

                // The old share is captured before the field is overwritten, because the lambda
                // runs later and must compare against it.
                var lastPercentagePlayerTwo = _lastPercentagePlayerTwo;
                _lastPercentagePlayerTwo = percentagePlayerTwo;

                // For example, 1 match against 3 gives player two 75 percent, so on a 400-wide bar
                // the red box becomes 400 - 300 = 100 wide.
                var newWidth = _progressBar.Bounds.Width * (percentagePlayerTwo / 100);
                _newPosition.Width = _originalSize.Width - newWidth;

                Device.BeginInvokeOnMainThread(async () =>
                {
                    _labelPlayer1Matches.Text = matchesForPlayerOne + " card matches for Player 1";
                    _labelPlayer2Matches.Text = matchesForPlayerTwo + " card matches for Player 2";

                    // A rising or unchanged share for player two, which means a narrower red box,
                    // uses BounceOut, and a falling share uses BounceIn.
                    if (lastPercentagePlayerTwo <= percentagePlayerTwo)
                    {
                        await _backgroundProgressBar.LayoutTo(_newPosition, 1000, Easing.BounceOut);
                    }
                    else
                    {
                        await _backgroundProgressBar.LayoutTo(_newPosition, 1000, Easing.BounceIn);
                    }
                });
            }
            catch (Exception)
            {

            }
           
        }
    }
}
