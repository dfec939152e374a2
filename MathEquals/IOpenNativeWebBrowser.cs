/*
 * Declares two parameterless void actions, one for rating the app and one for more apps.
 */
using Xamarin.Forms;

namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public interface IOpenNativeWebBrowser
	{
		void RateApp ();
		void MoreApps ();
	}
}
