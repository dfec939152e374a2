/*
 * A modal page for the two-player mode that places a back-button header and a GameGridTwoPlayer
 * for the chosen card count inside two nested stack layouts. It reports the mode's start and the
 * page opening to the analytics service. It passes itself to the grid and to the result popup.
 * Closing the popup pops the page, and restarting also asks the HomePage to start a new two-player
 * game.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace MathEquals
{
    public class GameTwoPlayerPage : BaseContentPage
    {
        StackLayout _contentLayout;
        StackLayout _rootLayout;
        BackHeaderLayout _backHeaderLayout;
        /// <summary>
        /// Kept only so RestartTwoPlayerGameMode can start a fresh game on the home page.
        /// </summary>
        HomePage _parent;

        public GameTwoPlayerPage (int numberOfCards, HomePage parent)
        {
            _parent = parent;

            _backHeaderLayout = new BackHeaderLayout ("Two players");
            _backHeaderLayout.ButtonBack.Clicked += OnButtonBackClicked;

            var grid = new GameGridTwoPlayer (this, numberOfCards);

            DependencyService.Get<IAnalytics> ().TrackTwoPlayerModeStartedWithBoardSize (numberOfCards);

            _rootLayout = new StackLayout {
                BackgroundColor = ColorHelper.AppColorLightestBlue,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {
                    _backHeaderLayout,
                    grid
                }
            };

            // The outer blue layout's padding of 30 frames the game area, and the result popup is
            // later added here.
            _contentLayout = new StackLayout {
                BackgroundColor = ColorHelper.AppColorBlue,
                Padding = 30,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Children = {
                    _rootLayout
                }
            };

            Content = _contentLayout;
        }

        public void SetTitle(bool isPlayer1sTurn)
        {
            // Delegates to the header, which shows whose turn it is.
            _backHeaderLayout.SetTitle (isPlayer1sTurn);
        }

        async void OnButtonBackClicked (object sender, EventArgs e)
        {
            await Navigation.PopModalAsync ();
        }

        public void ShowResultPopup (int numberOfMatchesForPlayer1, int numberOfMatchesForPlayer2)
        {
            var resultPopup = new TwoPlayerResultPopup (this, numberOfMatchesForPlayer1, numberOfMatchesForPlayer2);

            Device.BeginInvokeOnMainThread (async () => {
                // The popup starts at zero size at the origin, then grows over 1500 ms to the
                // content bounds inset by 25 on every side; for bounds of 0,0,400,700 it ends at
                // 25,25,350,650.
                resultPopup.Layout(new Rectangle (0,0,0,0));
                _contentLayout.Children.Add (resultPopup);
                await resultPopup.LayoutTo(new Rectangle (_contentLayout.Bounds.X + 25, _contentLayout.Bounds.Y + 25, _contentLayout.Bounds.Width - 50, _contentLayout.Bounds.Height - 50), 1500, Easing.BounceOut);
            });
        }

        protected override void OnAppearing ()
        {
            base.OnAppearing ();
            // Resets the shared open-card counter so cards left open from an earlier game cannot
            // block taps in this one.
            GameCell.NumberOfClicks = 0;

            DependencyService.Get<IAnalytics> ().TrackTwoPlayerGamePageOpened ();
        }

        public async void CloseResultPopup()
        {
            await Navigation.PopModalAsync ();
        }

        public async void RestartTwoPlayerGameMode()
        {
            // The page is popped before the parent starts the new game, so the new game is not
            // opened on top of this finished one.
            await Navigation.PopModalAsync ();
            _parent.StartTwoPlayerGameMode ();
        }
    }
}
