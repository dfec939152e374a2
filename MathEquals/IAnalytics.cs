/*
 * Declares the analytics calls the app can make: page openings, app start, sleep and resume,
 * screen size, level and award progress, two-player board sizes, tries and results, and clicks on
 * the rate and more-apps prompts. Every method returns void, so a caller fires an event and gets
 * nothing back.
 */
namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public interface IAnalytics
	{
		// -----------------------------------------------------------------------

		void TrackHomePageOpened();
		void TrackTwoPlayerGamePageOpened();
		void TrackClassicGamePageOpened();
		void TrackLevelSelectionPageOpened();
		void TrackAwardsPageOpened();

		/// <summary>
		/// Width and height are plain ints; the interface fixes no unit for them.
		/// </summary>
		void TrackScreenSize (int width, int height);

		void TrackAppOnStart ();
		void TrackAppOnSleep ();
		void TrackAppOnResume ();

		void TrackAwardEarned(string awardName);
		/// <summary>
		/// Category and level are passed as strings, the same pair TrackStarsEarnedForLevel takes.
		/// </summary>
		void TrackLevelStarted (string category, string level);
		void TrackTwoPlayerModeStartedWithBoardSize (int boardSize);
		void TrackNumberOfTriesForTwoPlayerGamemode (int boardSize, int tries);

		void TrackStarsEarnedForLevel(string category, string level, int stars);

		void TrackCategoryUnlocked(string category);

		void TrackButtonRateClicked();
		void TrackButtonRateYesClicked();
		void TrackButtonRateNoClicked();

		void TrackButtonMoreAppsClicked();
		void TrackButtonMoreAppsYesClicked();
		void TrackButtonMoreAppsNoClicked();

		void TrackMultiplayerWinForPlayer1();
		void TrackMultiplayerWinForPlayer2();
		void TrackMultiplayerDraw();
	}
}
