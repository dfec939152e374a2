using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MathEquals
{
    /// <summary>
    /// Game board for one two-player round: a shuffled grid of answer and expression cards above
    /// the win bar. Players take turns; a match counts for the player whose turn it is, who plays
    /// on, and a wrong pair passes the turn.
    /// </summary>
    public class GameGridTwoPlayer : Grid
    {
        GameTwoPlayerPage _parent;
        WinBarLayout _winBarLayout;
        int _numberOfCards;
        int _numberOfRiddlesLeft;
        int _tries;
        int _matchesForPlayer1;
        int _matchesForPlayer2;
        bool _isPlayer1sTurn = true;
        bool _winBarIsSetUp;
        int numberOfClicks;
        List<GameCell> gameCellsClicked = new List<GameCell> ();

        public GameGridTwoPlayer (GameTwoPlayerPage parent, int numberOfCards)
        {
            _parent = parent;
            _numberOfCards = numberOfCards;

            // One distinct answer per pair; each answer and its expression make the two cards.
            int[] answers;
            if (numberOfCards == 24) {
                answers = RandomIntsHelper.Get12RandomIntsBelow100 ();
            } else if (numberOfCards == 20) {
                answers = RandomIntsHelper.Get10RandomIntsBelow100 ();
            } else {
                answers = RandomIntsHelper.Get8RandomIntsBelow100 ();
            }

            List<string> allCardValues = new List<string> ();

            foreach (int answer in answers) {
                allCardValues.Add (answer.ToString ());
                allCardValues.Add (GameQuestionsMultiplayer.All [answer.ToString ()]);
            }

            ListHelper.Shuffle (allCardValues);

            // Four rows as in classic mode for the same card count: 16 cards 4 by 4, 20 cards 5
            // per row, 24 cards 6 per row.
            int cellsPerRow = numberOfCards / 4;

            Grid gameGrid = new Grid { BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand };

            for (int row = 0; row < 4; row++) {
                gameGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });
            }
            for (int column = 0; column < cellsPerRow; column++) {
                gameGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
            }

            _numberOfRiddlesLeft = numberOfCards / 2;

            for (int i = 0; i < allCardValues.Count; i++) {
                GameCell gameCell = new GameCell (allCardValues [i], numberOfCards, true);
                gameCell.GameCellClicked += HandleGameCellClicked;

                gameGrid.Children.Add (gameCell, i % cellsPerRow, i / cellsPerRow);
            }

            _winBarLayout = new WinBarLayout ();

            // The win bar measures its own bounds, so it is set up once the board has its size.
            SizeChanged += (sender, e) => {
                if (!_winBarIsSetUp && Width > 0 && Height > 0) {
                    _winBarIsSetUp = true;
                    _winBarLayout.SetupBar ();
                }
            };

            Padding = new Thickness (15, 15, 15, 15);
            RowSpacing = 15;
            BackgroundColor = Color.Transparent;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
            RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });
            RowDefinitions.Add (new RowDefinition { Height = 50 });

            ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

            Children.Add (gameGrid, 0, 0);
            Children.Add (_winBarLayout, 0, 1);

            // Player 1 starts.
            _parent.SetTitle (_isPlayer1sTurn);
        }

        /// <summary>
        /// Handles one turned card. Every second card, it judges the pair as classic mode does:
        /// a match fades both cards and counts for the current player, a wrong pair turns back
        /// and passes the turn.
        /// </summary>
        void HandleGameCellClicked (object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread (async () => {

                DependencyService.Get<IPlaySound> ().PlayFlip ();

                GameCell myGameCell = ((GameCellClickedEventArgs)e).gameCell;
                gameCellsClicked.Add (myGameCell);
                numberOfClicks++;

                if (numberOfClicks == 2) {
                    _tries++;

                    int value1 = StringExpressionHelper.GetIntValueFromExpression (gameCellsClicked [0].Value);
                    int value2 = StringExpressionHelper.GetIntValueFromExpression (gameCellsClicked [1].Value);

                    // The pair is taken off the list before any await, so cards turned in the
                    // meantime start the next pair.
                    List<GameCell> pair = gameCellsClicked;
                    gameCellsClicked = new List<GameCell> ();
                    numberOfClicks = 0;

                    if (value1 == value2) {

                        for (int i = 0; i < pair.Count; i++) {
                            pair [i].FadeAway ();
                        }

                        if (_isPlayer1sTurn) {
                            _matchesForPlayer1++;
                        } else {
                            _matchesForPlayer2++;
                        }

                        _numberOfRiddlesLeft--;
                        if (_numberOfRiddlesLeft == 0) {
                            DependencyService.Get<IAnalytics> ().TrackNumberOfTriesForTwoPlayerGamemode (_numberOfCards, _tries);
                            _parent.ShowResultPopup (_matchesForPlayer1, _matchesForPlayer2);
                        }

                        await _winBarLayout.UpdateBar (_matchesForPlayer1, _matchesForPlayer2);

                    } else {
                        // The same pause as in classic mode, so the second card can be seen.
                        await Task.Delay (1000);
                        for (int i = 0; i < pair.Count; i++) {
                            pair [i].RotateBack ();
                        }

                        DependencyService.Get<IPlaySound> ().PlayFlipBack ();

                        _isPlayer1sTurn = !_isPlayer1sTurn;
                        _parent.SetTitle (_isPlayer1sTurn);
                    }
                }
            });
        }
    }
}
