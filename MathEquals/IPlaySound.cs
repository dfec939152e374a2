/*
 * Declares one parameterless void method per sound cue: flip, flip back, correct clicks, new
 * award, unlocked category, success and failure.
 */
namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public interface IPlaySound
	{
		// -----------------------------------------------------------------------

		void PlayFlip ();
		void PlayFlipBack ();
		void PlayCorrectClicks ();
		void PlayNewAward ();
		void PlayNewCategoryUnlocked ();
		void PlaySucceeded ();
		void PlayFailed ();
	}
}
