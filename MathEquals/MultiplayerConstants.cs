/*
 * Holds each player's turn prompt and its colour: red for player 1 and blue for player 2.
 */
using Xamarin.Forms;

namespace MathEquals
{
    public static class MultiplayerConstants
    {
        public const string TEXT_PLAYER1_TURN = "It is player 1's turn";
        public const string TEXT_PLAYER2_TURN = "It is player 2's turn";

        public static Color COLOR_PLAYER1_TURN = ColorEx.Red;
        public static Color COLOR_PLAYER2_TURN = ColorEx.Blue;
    }
}
