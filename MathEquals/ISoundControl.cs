/*
 * Declares turning sound on or off, and a query that returns the current state as a bool.
 */
using Xamarin.Forms;

namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public interface ISoundControl
	{
		// -----------------------------------------------------------------------

		void EnableSound ();
		void DisableSound ();
		bool IsSoundEnabled ();
	}
}
