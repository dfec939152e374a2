/*
 * Builds the screen that offers the full-version unlock: a header whose back button pops the modal
 * stack, an info text, and transparent purchase and restore buttons. While the page is visible it
 * listens to the global IIAP instance. OnAppearing subscribes to the price and purchase-finished
 * events and then asks for the price; OnDisappearing unsubscribes. Both buttons check connectivity
 * through IReachability before calling IIAP. A received price is appended to the purchase button
 * text, and a successful purchase shows an alert and replaces the main page with a new HomePage.
 */
using System;

using Xamarin.Forms;

namespace MathEquals
{
	// -----------------------------------------------------------------------
	// 
	// -----------------------------------------------------------------------
	public class PurchasePage : BaseContentPage
	{
		// -----------------------------------------------------------------------

		Button buttonPurchase;

		// ===================================================================

		public PurchasePage ()
		{
			BackHeaderLayout backHeaderLayout = new BackHeaderLayout ("Unlock Full Version");
			backHeaderLayout.ButtonBack.Clicked += OnButtonBackClicked;

			LabelCustomFont labelInfoText = new LabelCustomFont { 
				Text = "The free version of the app does only give access to the first 10 levels of the single player game mode.\n" +
				"When you unlock the full version, you'll get access to all the features of the app.\n" +
				"That includes all the single player levels and the Two Player (offline) game mode.\n\n" +
				"With your purchase you'll make it possible for the developer to improve and maintain the app.\n\n" +
				"Thanks in advance for your support and have fun!",
				TextColor = Color.Black
			};
			FontHelper.SetRegularFont (labelInfoText, 26f);

			StackLayout stackLayoutInfoText = new StackLayout ();
			stackLayoutInfoText.Padding = new Thickness (20.0);
			stackLayoutInfoText.Children.Add (labelInfoText);

			// Kept in a field, unlike the restore button, because OnPriceReceivedEvent rewrites
			// its text once a price arrives.
			buttonPurchase = new Button { 
				Text = "Click here to unlock the full version",
				BackgroundColor = Color.Transparent,
				TextColor = ColorHelper.AppColorLightRed,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.FillAndExpand,
				FontSize = 45.0
			};

			// The initializer already set FontSize to 45; FontHelper is then called with 40 on
			// Android and 45 on other platforms.
			if (Device.OS == TargetPlatform.Android) 
			{
				FontHelper.SetRegularFont (buttonPurchase, 40f);
			} 
			else 
			{
				FontHelper.SetRegularFont (buttonPurchase, 45f);
			}

			buttonPurchase.Clicked += OnButtonPurchaseClicked;

			Button buttonRestore = new Button { 
				Text = "Restore Purchases",
				BackgroundColor = Color.Transparent,
				TextColor = ColorHelper.AppColorLightRed,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.FillAndExpand,
				FontSize = 45.0
			};

			if (Device.OS == TargetPlatform.Android) 
			{
				FontHelper.SetRegularFont (buttonRestore, 40f);
			} 
			else 
			{
				FontHelper.SetRegularFont (buttonRestore, 45f);
			}

			buttonRestore.Clicked += OnButtonRestoreClicked;

			// Inner light-blue panel with the header, text and buttons; the outer stack wraps it
			// in 30 units of blue padding, so the blue shows as a frame around the panel.
			StackLayout stackLayoutMain = new StackLayout {
				BackgroundColor = ColorHelper.AppColorLightestBlue,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { 
					backHeaderLayout,
					stackLayoutInfoText,
					buttonPurchase,
					buttonRestore
				}
			};

			StackLayout stackLayoutPage = new StackLayout { 
				BackgroundColor = ColorHelper.AppColorBlue,
				Padding = new Thickness (30.0),
				Spacing = 0.0,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				Children = { 
					stackLayoutMain
				}
			};

			Content = stackLayoutPage;
		}

		// ===================================================================

		protected override void OnAppearing()
		{
			base.OnAppearing ();

			// Handlers are attached before GetProductPrice is called, so a price event raised
			// during that call already reaches this page. GlobalInstance returns the same shared
			// object each time, which lets OnDisappearing remove these exact handlers.
			DependencyService.Get<IIAP> (DependencyFetchTarget.GlobalInstance).PriceReceivedEvent2 += OnPriceReceivedEvent;
			DependencyService.Get<IIAP> (DependencyFetchTarget.GlobalInstance).PurchaseFinishedEvent2 += OnPurchaseFinishedEvent;
			DependencyService.Get<IIAP> (DependencyFetchTarget.GlobalInstance).GetProductPrice ();
		}

		// -----------------------------------------------------------------------

		protected override void OnDisappearing()
		{
			// Removing the handlers stops the shared IIAP instance from holding this page and
			// updating its button after it leaves the screen. OnAppearing adds them again on each
			// return, so subscriptions stay balanced.
			DependencyService.Get<IIAP> (DependencyFetchTarget.GlobalInstance).PriceReceivedEvent2 -= OnPriceReceivedEvent;
			DependencyService.Get<IIAP> (DependencyFetchTarget.GlobalInstance).PurchaseFinishedEvent2 -= OnPurchaseFinishedEvent;

			base.OnDisappearing ();
		}

		// -----------------------------------------------------------------------

		void OnPriceReceivedEvent (object sender, EventArgs e)
		{
			try
			{
				// If the argument is not a PriceReceivedEventArgs, the as-cast yields null and the
				// property access throws, which sends control to the catch.
				string localizedPrice = (e as PriceReceivedEventArgs).LocalizedPrice;
				// With a price string such as "0,99 €", the button reads "Click here to unlock the
				// full version 0,99 €". A null price concatenates as empty, leaving the base text
				// with a trailing space.
				buttonPurchase.Text = "Click here to unlock the full version " + localizedPrice;
			}
			catch
			{
				// Ignore, button keeps default text
			}
		}

		// -----------------------------------------------------------------------

		async void OnPurchaseFinishedEvent (object sender, EventArgs e)
		{
			try
			{
				// As in the price handler, an argument of another type makes this line throw; the
				// empty catch then swallows it, so no alert appears.
				bool succeeded = (e as PurchaseFinishedEventArgs).Succeeded;

				if (succeeded == true) 
				{
					// If successfully purchased, show message and go back to the home page
					await DisplayAlert ("Success", "You have successfully unlocked the full version.", "OK");

					// Setting MainPage discards this modal page and the whole current navigation
					// stack instead of popping back.
					Application.Current.MainPage = new HomePage ();
				} 
				else 
				{
					// When purchase was unsuccessful, show some kind of message
					await DisplayAlert ("Error", "There went something wrong. Please try again.", "OK");
				}
			}
			catch
			{
			}
		}

		// -----------------------------------------------------------------------

		async void OnButtonBackClicked(object sender, EventArgs e)
		{
			// Pops the top page from the modal stack, which returns to the page below when this
			// one was pushed modally.
			await Navigation.PopModalAsync ();
		}

		// -----------------------------------------------------------------------

		async void OnButtonPurchaseClicked (object sender, EventArgs e)
		{
			try
			{
				// Only makes sense to start the purchase if the user is connected to the internet
				bool isConnected = DependencyService.Get<IReachability> (DependencyFetchTarget.GlobalInstance).IsConnected ();

				if (isConnected == true) 
				{
					// PurchaseFullVersion returns nothing. The page shows the outcome only from
					// OnPurchaseFinishedEvent when PurchaseFinishedEvent2 fires.
					DependencyService.Get<IIAP> (DependencyFetchTarget.GlobalInstance).PurchaseFullVersion ();
				}
				else 
				{
					await DisplayAlert ("Error", "It seems you are not connected to the internet", "OK");
				}
			}
			catch (Exception ex)
			{
				// Any exception from the connectivity check or the IIAP call is written to debug
				// output and shown to the user as a generic alert.
				string err = ex.ToString ();
				System.Diagnostics.Debug.WriteLine (err);

				await DisplayAlert ("Error", "There went something wrong. Please try again.", "OK");
			}
		}

		// -----------------------------------------------------------------------

		async void OnButtonRestoreClicked (object sender, EventArgs e)
		{
			try
			{
				// Uses the same connectivity gate and error handling as the purchase button.
				bool isConnected = DependencyService.Get<IReachability> (DependencyFetchTarget.GlobalInstance).IsConnected ();

				if (isConnected == true) 
				{
					// No result is handled here; the page reacts only through its subscribed IIAP
					// events.
					DependencyService.Get<IIAP> (DependencyFetchTarget.GlobalInstance).RestorePurchase ();
				} 
				else 
				{
					await DisplayAlert ("Error", "It seems you are not connected to the internet", "OK");
				}
			}
			catch (Exception ex)
			{
				string err = ex.ToString ();
				System.Diagnostics.Debug.WriteLine (err);

				await DisplayAlert ("Error", "There went something wrong. Please try again.", "OK");
			}
		}
	}
}
