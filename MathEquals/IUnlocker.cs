/*
 * Declares a query and a setter for the full-version purchase state; the setter takes no argument.
 */
namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public interface IUnlocker
	{
		// -----------------------------------------------------------------------

		bool IsFullVersionPurchased ();
		void SetFullVersionPurchased ();
	}
}
