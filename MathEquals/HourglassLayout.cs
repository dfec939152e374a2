/*
 * Shows a meter that drains as tries are used. A padded blue frame holds a grid that stacks a red
 * bar under a light blue cover in one cell. IncreaseProgress shrinks the cover by one step per
 * call, with an animation. The step size comes from the red bar's laid-out height.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MathEquals
{
    public class HourglassLayout : StackLayout
    {
        int _maximumTriesForThisLevel;

        BoxView _progressBar;
        BoxView _backgroundProgressBar;

        /// <summary>
        /// Target bounds of the cover bar, kept between calls so each shrink builds on the last; a
        /// zero width means no call has run yet.
        /// </summary>
        Rectangle _newPosition = new Rectangle();

        public HourglassLayout(int maximumTriesForThisLevel)
        {
            _maximumTriesForThisLevel = maximumTriesForThisLevel;

            _progressBar = new BoxView()
            {
                BackgroundColor = ColorHelper.AppColorLightRed,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            _backgroundProgressBar = new BoxView()
            {
                BackgroundColor = ColorHelper.AppColorLightestBlue,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            // Both bars share the grid's one cell, and the cover, added last, draws over the red
            // bar until it shrinks.
            var grid = new Grid
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    _progressBar,
                    _backgroundProgressBar
                }
            };

            Padding = new Thickness(6, 6, 6, 6);
            BackgroundColor = ColorHelper.AppColorBlue;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            Children.Add(grid);
        }

        public async Task IncreaseProgress(int tries)
        {
            var progressBarHeight = _progressBar.Bounds.Height;
            // Example: a 300-unit bar with 5 tries gives steps of 60, so the cover goes to 240,
            // then 180, then 120.
            var stepHeight = progressBarHeight / _maximumTriesForThisLevel;

            if (_newPosition.Width == 0)
            {
                _newPosition = _backgroundProgressBar.Bounds;
                _newPosition.Height = _backgroundProgressBar.Height - stepHeight;
            }
            else
            {
                _newPosition.Height = _newPosition.Height - stepHeight;
            }

            // The animation is posted to the main thread and not awaited, so the returned task can
            // finish before the bar moves.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await _backgroundProgressBar.LayoutTo(_newPosition, 1000, Easing.BounceOut);
            });
        }
    }
}
