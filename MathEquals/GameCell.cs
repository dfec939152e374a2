/*
 * A card tile that stacks a back face, a value label and a front face in one grid cell and flips
 * between them by rotating each about the Y axis. On Android the two faces are images; on other
 * platforms they are frame subclasses. A tap on the front face calls Rotate, which turns the front
 * edge-on, brings the label and back into view, and then raises GameCellClicked. The static
 * NumberOfClicks counter is shared by every cell and caps open cards at two. Only RotateBack and
 * FadeAway lower it, so each opened card must later be passed to one of them or further taps are
 * ignored.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace MathEquals
{
    public class GameCell : Grid
    {
        GameFrontsideCell _gameFrontCell;
        GameBacksideCell _gameBackCell;
        Image _gameFrontImage;
        Image _gameBackImage;
        Label _labelToShowText;
        bool _isMultiplayerMode;
        /// <summary>
        /// False from the start of a flip until RotateBack finishes; FadeAway never sets it back,
        /// so a faded cell keeps ignoring taps.
        /// </summary>
        bool _tapIsEnabled;

        public GameCell (string value, int numberOfCardsInGameGrid, bool isMultiplayerMode)
        {
            Value = value;
            _isMultiplayerMode = isMultiplayerMode;
            _tapIsEnabled = true;

            if (Device.OS == TargetPlatform.Android) {
                _gameFrontImage = new Image{
                    Source = "front.png",
                    Aspect = Aspect.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
            } else {
                _gameFrontCell = new GameFrontsideCell();
            }

            // Larger boards get smaller text; grids under 16 cards keep 50, and for example 24
            // cards falls in the 20 to 29 band and gets 36.
            var labelFontSize = 50;

            if (numberOfCardsInGameGrid >= 16 && numberOfCardsInGameGrid < 20) {
                labelFontSize = 46;
            } else if (numberOfCardsInGameGrid >= 20 && numberOfCardsInGameGrid < 30) {
                labelFontSize = 36;
            } else if (numberOfCardsInGameGrid >= 30) {
                labelFontSize = 30;
            }

            _labelToShowText = new Label {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = value,
                TextColor = Color.White,
                FontSize = labelFontSize
            };

            if (Device.OS == TargetPlatform.Android) {
                _gameBackImage = new Image{
                    Source = "back.png",
                    Aspect = Aspect.Fill,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
            } else {
                _gameBackCell = new GameBacksideCell ();
            }

            // The back face and label start at -90 degrees, edge-on and so invisible; a duration
            // of 0 makes the turn instant, leaving only the front visible.
            Device.BeginInvokeOnMainThread (() => {
                if (Device.OS == TargetPlatform.Android) {
                    _gameBackImage.RotateYTo (-90, 0);
                } else {
                    _gameBackCell.RotateYTo (-90, 0);
                }
                _labelToShowText.RotateYTo (-90, 0);
            });

            // Later children draw on top, so this order puts the front face over the label and
            // back face.
            if (Device.OS == TargetPlatform.Android) {
                Children.Add (_gameBackImage);
            } else {
                Children.Add (_gameBackCell);
            }

            Children.Add (_labelToShowText);

            if (Device.OS == TargetPlatform.Android) {
                Children.Add (_gameFrontImage);
            } else {
                Children.Add (_gameFrontCell);
            }

            var tapGestureRecognizer = new TapGestureRecognizer ();
            tapGestureRecognizer.Tapped += (s, e) => {
                // Blocks taps while a flip is running and while the card stays open.
                if(_tapIsEnabled) {
                    OnButtonRotateCellClicked ();
                }
            };

            if (Device.OS == TargetPlatform.Android) {
                _gameFrontImage.GestureRecognizers.Add (tapGestureRecognizer);
            } else {
                _gameFrontCell.GestureRecognizers.Add (tapGestureRecognizer);
            }

            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;
        }

        public string Value { get; set; }
        /// <summary>
        /// Static, so one count covers all cells on the board; GameTwoPlayerPage resets it to 0
        /// each time it appears.
        /// </summary>
        public static int NumberOfClicks = 0;
        public event EventHandler GameCellClicked;

        void OnButtonRotateCellClicked ()
        {
            // A count of 2 means two cards are already open, so a third tap does nothing.
            if (NumberOfClicks < 2) {
                Rotate ();
            }
        }

        public void Rotate ()
        {
            // The count rises at once, before the queued animation runs, so a quick tap on another
            // cell already sees it; the method itself does not check the limit.
            NumberOfClicks++;

            Device.BeginInvokeOnMainThread (async () => {
                _tapIsEnabled = false;

                if (Device.OS == TargetPlatform.Android) {
                    // The front is turned edge-on first and awaited, so the front and back are
                    // never both visible.
                    await _gameFrontImage.RotateYTo (90, 400, Easing.Linear);
                } else {
                    await _gameFrontCell.RotateYTo (90, 400, Easing.Linear);
                }

                // Not awaited, so the label turns into view alongside the back face.
                _labelToShowText.RotateYTo (0, 400, Easing.Linear);

                if (Device.OS == TargetPlatform.Android) {
                    await _gameBackImage.RotateYTo (0, 400, Easing.Linear);
                } else {
                    await _gameBackCell.RotateYTo (0, 400, Easing.Linear);
                }

                // Listeners hear of the click only after the back face has finished turning, and
                // the args carry this cell.
                if (GameCellClicked != null) {
                    GameCellClicked (this, new GameCellClickedEventArgs{ gameCell = this });
                }
            });
        }

        public void RotateBack ()
        {
            // The count drops immediately, even though the card is still visibly open until the
            // animation below ends.
            NumberOfClicks--;

            Device.BeginInvokeOnMainThread (async () => {
                // Reverses Rotate: the label and back turn away together, then the front turns
                // back to face the viewer.
                _labelToShowText.RotateYTo (-90, 400, Easing.Linear);

                if (Device.OS == TargetPlatform.Android) {
                    await _gameBackImage.RotateYTo (-90, 400, Easing.Linear);
                    await _gameFrontImage.RotateYTo (0, 400, Easing.Linear);
                } else {
                    await _gameBackCell.RotateYTo (-90, 400, Easing.Linear);
                    await _gameFrontCell.RotateYTo (0, 400, Easing.Linear);
                }

                // Taps come back only once the front is fully shown again.
                _tapIsEnabled = true;
            });
        }

        public void FadeAway ()
        {
            // Frees one of the two open slots for a matched card.
            NumberOfClicks--;

            Device.BeginInvokeOnMainThread (async () => {
                if (Device.OS == TargetPlatform.Android) {
                    // The front is already edge-on after Rotate, so it is hidden instantly; the
                    // label and back then fade over 700 ms while the cell stays in the grid.
                    await _gameFrontImage.FadeTo (0, 0);
                } else {
                    await _gameFrontCell.FadeTo (0, 0);
                }

                _labelToShowText.FadeTo (0, 700, Easing.BounceIn);

                if (Device.OS == TargetPlatform.Android) {
                    await _gameBackImage.FadeTo (0, 700, Easing.BounceIn);
                } else {
                    await _gameBackCell.FadeTo (0, 700, Easing.BounceIn);
                }
            });
        }
    }
}
