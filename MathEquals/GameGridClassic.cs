/*
 * Builds and runs the board for one level of a card-matching arithmetic game. It loads the level's
 * card pairs, shuffles every card onto a grid sized to the card count, and puts an hourglass
 * column beside the board. Each card's click event goes to HandleGameCellClicked, which takes
 * clicks two at a time and turns both cards into integers. A matching pair fades away; any other
 * pair flips back after a delay. Matches count down the pairs left and wrong pairs fill the
 * hourglass, and reaching zero pairs or the wrong-answer limit sends the result to the owning
 * page, with CalculateStars turning the wrong-answer ratio into a star rating.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MathEquals
{
    /// <summary>
    /// The constructor sets all game state in instance fields, and the click handler then changes
    /// it. Nothing shown resets the counters, so replaying a level takes a new instance.
    /// </summary>
    public class GameGridClassic : Grid
    {
        /// <summary>
        /// Page that receives the win or loss result through ShowResultPopup.
        /// </summary>
        GameClassicPage _parent;
        GameCategory _gameCategory;
        HourglassLayout _hourglassLayout;
        /// <summary>
        /// Card pairs for this category and level. The key and the value of each entry become two
        /// separate cards, so the board has twice as many tiles as this dictionary has entries.
        /// </summary>
        Dictionary<string, string> _cardDict;
        int _level;
        /// <summary>
        /// Wrong-answer limit for the level. It sizes the hourglass, decides when the game is lost
        /// and is the denominator in CalculateStars.
        /// </summary>
        int _maximumWrongAnswersForThisLevel;
        /// <summary>
        /// Goes up once for every pair that is evaluated, right or wrong, and is passed to both the
        /// win and the loss popup.
        /// </summary>
        int _tries;
        /// <summary>
        /// Running total of mismatched pairs. It only grows, and it is compared with the limit for
        /// the loss check and the star rating.
        /// </summary>
        int _wrongAnswers;
        /// <summary>
        /// Pairs still on the board. It starts at tiles / 2 and reaching 0 means the level is won.
        /// </summary>
        int _numberOfRiddlesLeft;
        /// <summary>
        /// Clicks collected for the pair in progress. It is set back to 0 as soon as the second
        /// click arrives, so it only holds 0 or 1 between clicks.
        /// </summary>
        int numberOfClicks;
        /// <summary>
        /// Cards clicked for the pair in progress. On the second click it is replaced with a new
        /// list rather than cleared, because the old list object is still being read as the pair
        /// under evaluation.
        /// </summary>
        List<GameCell> gameCellsClicked = new List<GameCell>();

        /// <summary>
        /// Precondition: the category must be one that GetGame knows and the level must be 1 to 25.
        /// Otherwise GetGame returns null and the Count read below fails.
        /// </summary>
        public GameGridClassic (GameCategory gameCategory, int level, GameClassicPage parent)
        {
            _parent = parent;
            _level = level;
            _gameCategory = gameCategory;

            // GetGame reads _gameCategory and _level, so it must run after both are assigned
            // above.
            _cardDict = GetGame ();
            // Fetched before the hourglass is built, because the hourglass is sized from this
            // limit.
            _maximumWrongAnswersForThisLevel = WrongAnswerHelper.GetMaximumWrongAnswersPerLevel (gameCategory, level);
            // For example, 6 pairs give 12 tiles, which selects the 3-row, 4-column layout below.
            int numberOfTiles = (_cardDict.Count * 2);

            //Add game logic
            List<string> allCardValues = new List<string> ();

            // Each entry adds its key and then its value, so before shuffling the two cards of a
            // pair sit next to each other.
            foreach (KeyValuePair<string, string> entry in _cardDict) {
                allCardValues.Add (entry.Key);
                allCardValues.Add (entry.Value);
            }

            // Cards are placed in list order, row by row, so this shuffle alone decides where each
            // card lands on the board.
            ListHelper.Shuffle (allCardValues);

            // Inner grid holding only the cards. The outer grid (this) holds it next to the
            // hourglass.
            Grid gameGrid = new Grid { BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand };

            // Created with the limit so that its progress can be filled step by step, one step per
            // wrong answer.
            _hourglassLayout = new HourglassLayout (_maximumWrongAnswersForThisLevel);

            // Each listed tile count gets rows times columns equal to the count: 4 is 2x2, 6 is
            // 2x3, 8 is 2x4, 12 is 3x4, 16 is 4x4, 20 is 4x5, 24 is 4x6 and 30 is 5x6. Any other
            // count gets no row or column definitions.
            if (numberOfTiles == 4) {
                gameGrid.RowDefinitions = new RowDefinitionCollection
        {
            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
        };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
            new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
            new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                };
            }  else if  (numberOfTiles == 6) {
                // Six tiles use 2 rows of 3, matching the 3 cells per row set in the placement
                // loop.
                gameGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                };
            } else if (numberOfTiles == 8) {
                gameGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                };
            }     else if (numberOfTiles == 12) {
                // Twelve tiles use 3 rows of 4. This is the only layout here with three rows.
                gameGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                };
            }    else if (numberOfTiles == 16) {
                // Sixteen tiles make the square 4 by 4 board.
                gameGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                };
            } else if (numberOfTiles == 20) {
                // Twenty tiles use 4 rows but 5 columns, so the cells are narrower than in the
                // 16-tile board.
                gameGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                };
            } else if (numberOfTiles == 24) {
                // Twenty-four tiles use 4 rows of 6 columns.
                gameGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                };
            } else if (numberOfTiles == 30) {
                // Thirty tiles make the largest board here and the only one with five rows: 5 rows
                // of 6 columns.
                gameGrid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },

                };

                gameGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
                };
            }

            // Each pair is one riddle, so this equals the number of dictionary entries.
            _numberOfRiddlesLeft = numberOfTiles / 2;
            int row = 0;
            int column = 0;

            // Places cards left to right and top to bottom, with row and column carried across
            // iterations as the current slot.
            foreach (string card in allCardValues) {
                
             
                // The tile count is passed to every cell along with its card text.
                GameCell gameCell = new GameCell (card,numberOfTiles,false);
                // Every cell reports to the same handler, which is how clicks reach the pair
                // logic.
                gameCell.GameCellClicked += HandleGameCellClicked;

                // Children.Add takes the column first and then the row.
                gameGrid.Children.Add (gameCell, column, row);

                // cellsPerRow is the number of cells placed per row before wrapping. It must equal
                // the column count defined for the same tile count above. For example, 20 tiles
                // fill 5 columns across 4 rows, and 30 tiles fill 6 columns across 5 rows.
                int cellsPerRow = 1;
                // Recomputed on every pass but constant for a given board. Any tile count not
                // listed keeps cellsPerRow at 1, so each card then takes column 0 of its own row.
                if (numberOfTiles == 4) {
                    cellsPerRow = 2;
                } else if (numberOfTiles == 6) {
                    cellsPerRow = 3;
                } else if (numberOfTiles == 8) {
                    cellsPerRow = 4;
                } else if (numberOfTiles == 12) {
                    cellsPerRow = 4;
                } else if (numberOfTiles == 16) {
                    cellsPerRow = 4;
                } else if (numberOfTiles == 20) {
                    cellsPerRow = 5;
                } else if (numberOfTiles == 24) {
                    cellsPerRow = 6;
                } else if (numberOfTiles == 30) {
                    cellsPerRow = 6;
                }

                // Moves to the next slot after placing the card, so the check below prepares the
                // slot for the next card.
                column++;

                // For example, with 6 tiles and 3 per row, the third card makes column 3, which
                // wraps to row 1, column 0; the sixth card wraps again to row 2, which is never
                // used.
                if (column == cellsPerRow) {
                    row++;
                    column = 0;
                }

            }

            // Outer grid setup. The column spacing keeps a gap between the card board and the
            // hourglass.
            ColumnSpacing = 15;
            Padding = new Thickness (15, 15, 15, 15);
            BackgroundColor = Color.Transparent;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
            // One star row lets both the board and the hourglass take the full height.
            RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });

            // The board takes all the width that is left after the fixed column.
            ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
            // The hourglass column stays 30 units wide whatever the screen size.
            ColumnDefinitions.Add (new ColumnDefinition { Width = 30 });

            // Board goes in column 0 and hourglass in column 1, matching the two column
            // definitions above.
            Children.Add (gameGrid, 0, 0);
            Children.Add (_hourglassLayout, 1, 0);

        }

        /// <summary>
        /// Handles one card click at a time. Two clicks make a pair, the pair is judged, and the
        /// result may end the level.
        /// </summary>
        void HandleGameCellClicked (object sender, EventArgs e)
        {

            // Runs the body on the main thread, so the counters and the click buffer are only
            // touched there. The await below lets further clicks be handled while a wrong pair is
            // still showing.
            Device.BeginInvokeOnMainThread (async () => {


                // The cast requires the event to carry GameCellClickedEventArgs. Any other
                // EventArgs type throws InvalidCastException.
                GameCell myGameCell = ((GameCellClickedEventArgs)e).gameCell;
                gameCellsClicked.Add (myGameCell);
                numberOfClicks++;

                // Nothing happens until the second card of a pair is collected, so the first
                // click of a pair just waits here.
                if (numberOfClicks == 2) {
                    // Counted before the pair is judged, so right and wrong pairs both add to the
                    // total.
                    _tries++;

                    // A new list is assigned instead of clearing the old one, before any await, so
                    // cards clicked while a wrong pair still shows start the next pair.
                    List<GameCell> pair = gameCellsClicked;
                    gameCellsClicked = new List<GameCell> ();
                    numberOfClicks = 0;

                    // Matching compares the integer values of the two card expressions, not their
                    // dictionary pairing, so any two cards that evaluate to the same number count
                    // as a match. The pair list always holds exactly two cards here, because the
                    // buffer is replaced on every second click.
                    int value1 = StringExpressionHelper.GetIntValueFromExpression(pair[0].Value);
                    int value2 = StringExpressionHelper.GetIntValueFromExpression(pair[1].Value);

                    // Equal values are a correct match. Any difference counts as a wrong answer.
                    if (value1 == value2) {

                        // FadeAway is not awaited, so the pair count and the win check below run
                        // while the cards are still fading.
                        for (int i = 0; i < pair.Count; i++) {
                            pair [i].FadeAway ();
                        }

                        // Dropping to 0 means the last pair has just been matched.
                        _numberOfRiddlesLeft--;
                        if (_numberOfRiddlesLeft == 0) {
                            //all tiles are hidden, so the game is completed

                            int stars = CalculateStars ();
                            // Stars are worked out from the wrong answers made so far, and the
                            // game is reported as won.
                            _parent.ShowResultPopup (true, _gameCategory, _level, stars,_tries);

                        }

                    } else {
                        // Counted before the delay. A wrong pair finished during that delay raises
                        // the total too, and the hourglass update below reads whatever the total
                        // is once the delay is over.
                        _wrongAnswers++;
                        // Leaves the wrong pair face up for one second so the player can see both
                        // cards before they turn back.
                        await Task.Delay (1000);
                        for (int i = 0; i < pair.Count; i++) {
                            pair [i].RotateBack ();
                        }

                        // Receives the running total of wrong answers, not an increment of one.
                        _hourglassLayout.IncreaseProgress (_wrongAnswers);

                        // Because the counter only grows by one, this equality holds on the wrong
                        // answer that reaches the limit. That case reports a loss with 0 stars.
                        if (_wrongAnswers == _maximumWrongAnswersForThisLevel) {
                            _parent.ShowResultPopup (false, _gameCategory, _level, 0,_tries);
                        }
                        // The flip-back sound plays only for wrong pairs, after the cards have
                        // been turned back.
                        DependencyService.Get<IPlaySound> ().PlayFlipBack ();
                    }



                }
            });



        }

        /// <summary>
        /// Picks the question set for the current category and level. Each category has levels 1
        /// through 25, and any other level or category returns null.
        /// </summary>
        Dictionary<string,string> GetGame ()
        {

            // Each category branch has the same structure, with one return for each level from 1
            // to 25.
            if (_gameCategory == GameCategory.Add) {
                if (_level == 1) {
                    return GameQuestionsAddLevels.Level1;
                } else if (_level == 2) {
                    return GameQuestionsAddLevels.Level2;
                } else if (_level == 3) {
                    return GameQuestionsAddLevels.Level3;
                } else if (_level == 4) {
                    return GameQuestionsAddLevels.Level4;
                } else if (_level == 5) {
                    return GameQuestionsAddLevels.Level5;
                } else if (_level == 6) {
                    return GameQuestionsAddLevels.Level6;
                } else if (_level == 7) {
                    return GameQuestionsAddLevels.Level7;
                } else if (_level == 8) {
                    return GameQuestionsAddLevels.Level8;
                } else if (_level == 9) {
                    return GameQuestionsAddLevels.Level9;
                } else if (_level == 10) {
                    return GameQuestionsAddLevels.Level10;
                }else if (_level == 11) {
                    return GameQuestionsAddLevels.Level11;
                }else if (_level == 12) {
                    return GameQuestionsAddLevels.Level12;
                }else if (_level == 13) {
                    return GameQuestionsAddLevels.Level13;
                }else if (_level == 14) {
                    return GameQuestionsAddLevels.Level14;
                }else if (_level == 15) {
                    return GameQuestionsAddLevels.Level15;
                }else if (_level == 16) {
                    return GameQuestionsAddLevels.Level16;
                }else if (_level == 17) {
                    return GameQuestionsAddLevels.Level17;
                }else if (_level == 18) {
                    return GameQuestionsAddLevels.Level18;
                }else if (_level == 19) {
                    return GameQuestionsAddLevels.Level19;
                }else if (_level == 20) {
                    return GameQuestionsAddLevels.Level20;
                }else if (_level == 21) {
                    return GameQuestionsAddLevels.Level21;
                }else if (_level == 22) {
                    return GameQuestionsAddLevels.Level22;
                }else if(_level ==23){
                    return GameQuestionsAddLevels.Level23;
                }else if(_level == 24){
                    return GameQuestionsAddLevels.Level24;
                } else if(_level == 25){
                    return GameQuestionsAddLevels.Level25;
                } else {
                    
                    // A level outside 1 to 25 in this category returns null, and the constructor
                    // then fails on Count.
                    return null;
                }

            } else if (_gameCategory == GameCategory.Subtract) {
                if (_level == 1) {
                    return GameQuestionsSubtractLevels.Level1;
                } else if (_level == 2) {
                    return GameQuestionsSubtractLevels.Level2;
                } else if (_level == 3) {
                    return GameQuestionsSubtractLevels.Level3;
                } else if (_level == 4) {
                    return GameQuestionsSubtractLevels.Level4;
                } else if (_level == 5) {
                    return GameQuestionsSubtractLevels.Level5;
                } else if (_level == 6) {
                    return GameQuestionsSubtractLevels.Level6;
                } else if (_level == 7) {
                    return GameQuestionsSubtractLevels.Level7;
                } else if (_level == 8) {
                    return GameQuestionsSubtractLevels.Level8;
                } else if (_level == 9) {
                    return GameQuestionsSubtractLevels.Level9;
                } else if (_level == 10) {
                    return GameQuestionsSubtractLevels.Level10;
                }else if (_level == 11) {
                    return GameQuestionsSubtractLevels.Level11;
                }else if (_level == 12) {
                    return GameQuestionsSubtractLevels.Level12;
                }else if (_level == 13) {
                    return GameQuestionsSubtractLevels.Level13;
                }else if (_level == 14) {
                    return GameQuestionsSubtractLevels.Level14;
                }else if (_level == 15) {
                    return GameQuestionsSubtractLevels.Level15;
                }else if (_level == 16) {
                    return GameQuestionsSubtractLevels.Level16;
                }else if (_level == 17) {
                    return GameQuestionsSubtractLevels.Level17;
                }else if (_level == 18) {
                    return GameQuestionsSubtractLevels.Level18;
                }else if (_level == 19) {
                    return GameQuestionsSubtractLevels.Level19;
                }else if (_level == 20) {
                    return GameQuestionsSubtractLevels.Level20;
                }else if (_level == 21) {
                    return GameQuestionsSubtractLevels.Level21;
                }else if (_level == 22) {
                    return GameQuestionsSubtractLevels.Level22;
                }else if(_level ==23){
                    return GameQuestionsSubtractLevels.Level23;
                }else if(_level == 24){
                    return GameQuestionsSubtractLevels.Level24;
                } else if(_level == 25){
                    return GameQuestionsSubtractLevels.Level25;
                } else {

                    return null;
                }
            }  else if (_gameCategory == GameCategory.Multiply) {
                if (_level == 1) {
                    return GameQuestionsMultiplyLevels.Level1;
                } else if (_level == 2) {
                    return GameQuestionsMultiplyLevels.Level2;
                } else if (_level == 3) {
                    return GameQuestionsMultiplyLevels.Level3;
                } else if (_level == 4) {
                    return GameQuestionsMultiplyLevels.Level4;
                } else if (_level == 5) {
                    return GameQuestionsMultiplyLevels.Level5;
                } else if (_level == 6) {
                    return GameQuestionsMultiplyLevels.Level6;
                } else if (_level == 7) {
                    return GameQuestionsMultiplyLevels.Level7;
                } else if (_level == 8) {
                    return GameQuestionsMultiplyLevels.Level8;
                } else if (_level == 9) {
                    return GameQuestionsMultiplyLevels.Level9;
                } else if (_level == 10) {
                    return GameQuestionsMultiplyLevels.Level10;
                }else if (_level == 11) {
                    return GameQuestionsMultiplyLevels.Level11;
                }else if (_level == 12) {
                    return GameQuestionsMultiplyLevels.Level12;
                }else if (_level == 13) {
                    return GameQuestionsMultiplyLevels.Level13;
                }else if (_level == 14) {
                    return GameQuestionsMultiplyLevels.Level14;
                }else if (_level == 15) {
                    return GameQuestionsMultiplyLevels.Level15;
                }else if (_level == 16) {
                    return GameQuestionsMultiplyLevels.Level16;
                }else if (_level == 17) {
                    return GameQuestionsMultiplyLevels.Level17;
                }else if (_level == 18) {
                    return GameQuestionsMultiplyLevels.Level18;
                }else if (_level == 19) {
                    return GameQuestionsMultiplyLevels.Level19;
                }else if (_level == 20) {
                    return GameQuestionsMultiplyLevels.Level20;
                }else if (_level == 21) {
                    return GameQuestionsMultiplyLevels.Level21;
                }else if (_level == 22) {
                    return GameQuestionsMultiplyLevels.Level22;
                }else if(_level ==23){
                    return GameQuestionsMultiplyLevels.Level23;
                }else if(_level == 24){
                    return GameQuestionsMultiplyLevels.Level24;
                } else if(_level == 25){
                    return GameQuestionsMultiplyLevels.Level25;
                } else {

                    return null;
                }
            } else if (_gameCategory == GameCategory.Divide) {
                if (_level == 1) {
                    return GameQuestionsDivideLevels.Level1;
                } else if (_level == 2) {
                    return GameQuestionsDivideLevels.Level2;
                } else if (_level == 3) {
                    return GameQuestionsDivideLevels.Level3;
                } else if (_level == 4) {
                    return GameQuestionsDivideLevels.Level4;
                } else if (_level == 5) {
                    return GameQuestionsDivideLevels.Level5;
                } else if (_level == 6) {
                    return GameQuestionsDivideLevels.Level6;
                } else if (_level == 7) {
                    return GameQuestionsDivideLevels.Level7;
                } else if (_level == 8) {
                    return GameQuestionsDivideLevels.Level8;
                } else if (_level == 9) {
                    return GameQuestionsDivideLevels.Level9;
                } else if (_level == 10) {
                    return GameQuestionsDivideLevels.Level10;
                }else if (_level == 11) {
                    return GameQuestionsDivideLevels.Level11;
                }else if (_level == 12) {
                    return GameQuestionsDivideLevels.Level12;
                }else if (_level == 13) {
                    return GameQuestionsDivideLevels.Level13;
                }else if (_level == 14) {
                    return GameQuestionsDivideLevels.Level14;
                }else if (_level == 15) {
                    return GameQuestionsDivideLevels.Level15;
                }else if (_level == 16) {
                    return GameQuestionsDivideLevels.Level16;
                }else if (_level == 17) {
                    return GameQuestionsDivideLevels.Level17;
                }else if (_level == 18) {
                    return GameQuestionsDivideLevels.Level18;
                }else if (_level == 19) {
                    return GameQuestionsDivideLevels.Level19;
                }else if (_level == 20) {
                    return GameQuestionsDivideLevels.Level20;
                }else if (_level == 21) {
                    return GameQuestionsDivideLevels.Level21;
                }else if (_level == 22) {
                    return GameQuestionsDivideLevels.Level22;
                }else if(_level ==23){
                    return GameQuestionsDivideLevels.Level23;
                }else if(_level == 24){
                    return GameQuestionsDivideLevels.Level24;
                } else if(_level == 25){
                    return GameQuestionsDivideLevels.Level25;
                } else {

                    return null;
                }
            }   else if (_gameCategory == GameCategory.Random) {
                if (_level == 1) {
                    return GameQuestionsRandomLevels.Level1;
                } else if (_level == 2) {
                    return GameQuestionsRandomLevels.Level2;
                } else if (_level == 3) {
                    return GameQuestionsRandomLevels.Level3;
                } else if (_level == 4) {
                    return GameQuestionsRandomLevels.Level4;
                } else if (_level == 5) {
                    return GameQuestionsRandomLevels.Level5;
                } else if (_level == 6) {
                    return GameQuestionsRandomLevels.Level6;
                } else if (_level == 7) {
                    return GameQuestionsRandomLevels.Level7;
                } else if (_level == 8) {
                    return GameQuestionsRandomLevels.Level8;
                } else if (_level == 9) {
                    return GameQuestionsRandomLevels.Level9;
                } else if (_level == 10) {
                    return GameQuestionsRandomLevels.Level10;
                }else if (_level == 11) {
                    return GameQuestionsRandomLevels.Level11;
                }else if (_level == 12) {
                    return GameQuestionsRandomLevels.Level12;
                }else if (_level == 13) {
                    return GameQuestionsRandomLevels.Level13;
                }else if (_level == 14) {
                    return GameQuestionsRandomLevels.Level14;
                }else if (_level == 15) {
                    return GameQuestionsRandomLevels.Level15;
                }else if (_level == 16) {
                    return GameQuestionsRandomLevels.Level16;
                }else if (_level == 17) {
                    return GameQuestionsRandomLevels.Level17;
                }else if (_level == 18) {
                    return GameQuestionsRandomLevels.Level18;
                }else if (_level == 19) {
                    return GameQuestionsRandomLevels.Level19;
                }else if (_level == 20) {
                    return GameQuestionsRandomLevels.Level20;
                }else if (_level == 21) {
                    return GameQuestionsRandomLevels.Level21;
                }else if (_level == 22) {
                    return GameQuestionsRandomLevels.Level22;
                }else if(_level ==23){
                    return GameQuestionsRandomLevels.Level23;
                }else if(_level == 24){
                    return GameQuestionsRandomLevels.Level24;
                } else if(_level == 25){
                    return GameQuestionsRandomLevels.Level25;
                } else {
                    return null;
                }
            }
            else {
                // A category that is not one of the five handled here also returns null.
                return null;
            }
        }

        /// <summary>
        /// Rates a finished level from 1 to 3 stars, based on the share of the allowed wrong
        /// answers that were used.
        /// </summary>
        int CalculateStars()
        {
            // A level with no mistakes gets full marks without doing the division.
            if (_wrongAnswers == 0) {
                return 3;
            }

            // Rounding to two decimals puts exact thirds on the band edges. With a limit of 3, one
            // wrong answer gives 33.33 and so 3 stars, while two wrong answers give 66.67 and so 1
            // star.
            double percentage = Math.Round (_wrongAnswers * 100d / _maximumWrongAnswersForThisLevel, 2);

            // With a limit of 6, four wrong answers give 66.67, which is the lowest rating.
            if (percentage >= 66.66) {
                return 1;
            } else if (percentage > 33.33 && percentage < 66.66) {
                return 2;
            } else if (percentage <= 33.33) {
                return 3;
            }

            return 1;
        }

    }
}
