/*
 * Declares the in-app purchase operations and two result events. PurchasePage subscribes to both
 * events before calling GetProductPrice, and reads their arguments as PriceReceivedEventArgs and
 * PurchaseFinishedEventArgs.
 */
using System;

namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public interface IIAP
	{
		// -----------------------------------------------------------------------

		// EVENTS

		event EventHandler PriceReceivedEvent2;
		event EventHandler PurchaseFinishedEvent2;

		// -----------------------------------------------------------------------

		// METHODS


		bool IsFullVersionPurchased ();
		void PurchaseFullVersion ();
		void RestorePurchase ();
		void UnlockFullVersion ();
		void GetProductPrice ();
	}
}
