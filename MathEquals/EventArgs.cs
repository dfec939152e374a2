/*
 * Defines two event-argument types for in-app purchase callbacks, one carrying a localized price
 * string and one a success flag. PurchasePage receives plain EventArgs from the IIAP events and
 * casts them to these types to read the values.
 */
using System;

namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public class PriceReceivedEventArgs : EventArgs
	{
		public PriceReceivedEventArgs () {}

		// -----------------------------------------------------------------------

		public string LocalizedPrice { get; set; }
	}

	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public class PurchaseFinishedEventArgs : EventArgs
	{
		// -----------------------------------------------------------------------

		public PurchaseFinishedEventArgs () {}

		// -----------------------------------------------------------------------

		public bool Succeeded { get; set; }
	}
}
