/*
 * Builds the home screen in code and routes taps to modal pages or dialogs. The constructor
 * assembles a single-column grid with a title band, three text buttons (classic, two players,
 * awards) and a bottom bar of image buttons for more apps, unlocking and rating. Purchase state is
 * read from the IUnlocker service once, during construction, to decide the bar's layout and the
 * two-player label colour. The two-player tap handler gates on App.IsFullVersion at tap time
 * instead. Analytics events are sent when the page appears and around the rate and more-apps
 * dialogs.
 */
using System;
using System.Linq;

using Xamarin.Forms;

namespace MathEquals
{
	public class HomePage : BaseContentPage
	{
		#region CTORS

		public HomePage()
		{
			#region GENERAL

			// TITLE
			var labelTitle = new LabelCustomFont()
			{
				Text = "Math Equals",
				HorizontalOptions = LayoutOptions.Center,
				TextColor = ColorHelper.AppColorLightestBlue
			};
			// The title gets the largest font on the page, 100, against 60 or 70 for the menu
			// buttons.
			FontHelper.SetRegularFont(labelTitle, 100f);

			// TOP MENU
			var stackLayoutTop = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = ColorHelper.AppColorLightRed,
				Padding = new Thickness(0, 30, 0, 30),
				Children =
				{
					labelTitle
				}
			};

			#endregion

			#region MAIN MENU

			// BUTTON CLASSIC
			var buttonClassic = new Button
			{
				Text = "Classic",
				BackgroundColor = Color.Transparent,
				TextColor = ColorHelper.AppColorLightRed,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			// Android uses a smaller button font, 60 against 70 elsewhere. The same choice is
			// repeated for each of the three menu buttons, so changing the size means editing all
			// three.
			if (Device.OS == TargetPlatform.Android)
			{
				FontHelper.SetRegularFont(buttonClassic, 60f);
			}
			else
			{
				FontHelper.SetRegularFont(buttonClassic, 70f);
			}
			buttonClassic.Clicked += OnButtonClassicClicked;

			// Wrapping the button in a filled stack layout makes the coloured band span the whole
			// row while the button itself stays centred.
			var stackLayoutCenterClassic = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.Fill,
				BackgroundColor = ColorHelper.AppColorLightestBlue,
				Children =
				{
					buttonClassic
				}
			};

			// BUTTON TWO PLAYERS
			var buttonTwoPlayers = new Button
			{
				Text = "Two players",
				BackgroundColor = Color.Transparent,
				TextColor = ColorHelper.AppColorLightRed,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			if (Device.OS == TargetPlatform.Android)
			{
				FontHelper.SetRegularFont(buttonTwoPlayers, 60f);
			}
			else
			{
				FontHelper.SetRegularFont(buttonTwoPlayers, 70f);
			}
			buttonTwoPlayers.Clicked += OnButtonTwoPlayersClicked;

			var stackLayoutBottomTwoPlayers = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.Fill,
				BackgroundColor = ColorHelper.AppColorLightestBlue,
				Children =
				{
					buttonTwoPlayers
				}
			};

			// BUTTON STICKERS
			var buttonStickers = new Button
			{
				Text = "Awards",
				BackgroundColor = Color.Transparent,
				TextColor = ColorHelper.AppColorLightRed,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			if (Device.OS == TargetPlatform.Android)
			{
				FontHelper.SetRegularFont(buttonStickers, 60f);
			}
			else
			{
				FontHelper.SetRegularFont(buttonStickers, 70f);
			}
			buttonStickers.Clicked += OnButtonStickersClicked;

			var stackLayoutBottomStickers = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.Fill,
				BackgroundColor = ColorHelper.AppColorLightestBlue,
				Children =
				{
					buttonStickers
				}
			};

			// APP IMAGE
			var imageApp = new Image()
			{
				Source = "apps.png",
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			// Both children of gridApp land in cell 0,0. The transparent button is added after the
			// image, so it sits on top and catches taps while the image stays visible. The unlock
			// and rate icons use the same pattern.
			var buttonApp = new Button
			{
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			buttonApp.Clicked += OnButtonImageAppsClicked;
			var gridApp = new Grid
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End,
				Children =
				{
					imageApp,
					buttonApp
				}
			};

			// UNLOCK IMAGE
			var imageUnlock = new Image()
			{
				Source = "unlock_48.png",
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			var buttonUnlock = new Button
			{
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			buttonUnlock.Clicked += OnButtonImageUnlockClicked;
			var gridUnlock = new Grid
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End,
				Children =
				{
					imageUnlock,
					buttonUnlock
				}
			};

			// RATE IMAGE
			var imageRate = new Image()
			{
				Source = "very_popular_topic_48.png",
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			var buttonRate = new Button
			{
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			buttonRate.Clicked += OnButtonImageRateClicked;
			var gridRate = new Grid
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End,
				Children =
				{
					imageRate,
					buttonRate
				}
			};

			// BOTTOM MENU
			var gridBottomMenu = new Grid
			{
				Padding = 15,
				BackgroundColor = ColorHelper.AppColorLightestBlue,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Fill,
				RowDefinitions =
				{
					new RowDefinition { Height = 40 },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = 40 },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = 40 },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = 40 }
				}
			};
			// The icons go into the 40-wide columns 0, 2 and 4. The star columns 1 and 3 split the
			// leftover width evenly, pushing the icons to the left, centre and right. The 40-high
			// row plus 15 padding on each side gives 70, matching the fixed height of the menu's
			// last row.
			gridBottomMenu.Children.Add(gridApp, 0, 0);
			// Evaluated only when the page is built, so a purchase made while this page exists
			// does not remove the unlock icon or restore the label colour. When unlocked, column 2
			// stays empty and the other two icons keep their places.
			if (!DependencyService.Get<IUnlocker>().IsFullVersionPurchased())
			{
				gridBottomMenu.Children.Add(gridUnlock, 2, 0);
				// Only the colour changes; the button stays clickable, and
				// OnButtonTwoPlayersClicked decides what a tap does.
				buttonTwoPlayers.TextColor = ColorHelper.AppColorDisabledText;
			}
			gridBottomMenu.Children.Add(gridRate, 4, 0);

			// MAIN MENU
			var gridMenu = new Grid
			{
				BackgroundColor = ColorHelper.AppColorLightBlue,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0,
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star)  },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star)  },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star)  },
					new RowDefinition {Height = 70 }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			// Rows 0 to 3 are star-sized and share the remaining height equally. Row 4 is fixed at
			// 70 for the bottom bar.
			gridMenu.Children.Add(stackLayoutTop, 0, 0);
			gridMenu.Children.Add(stackLayoutCenterClassic, 0, 1);
			gridMenu.Children.Add(stackLayoutBottomTwoPlayers, 0, 2);
			gridMenu.Children.Add(stackLayoutBottomStickers, 0, 3);
			gridMenu.Children.Add(gridBottomMenu, 0, 4);

			// MAIN CONTAINER
			var stackLayoutMainContainer = new StackLayout
			{
				BackgroundColor = ColorHelper.AppColorBlue,
				Padding = 30,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = 
				{
					gridMenu
				}
			};
			this.Content = stackLayoutMainContainer;

			#endregion
		}

		#endregion

		#region PUBLIC METHODS

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			// Runs every time the page appears, not only at first construction.
			DependencyService.Get<IAnalytics> ().TrackHomePageOpened ();
		}

		#endregion

		#region PRIVATE METHODS

		async void OnButtonClassicClicked(object sender, EventArgs e)
		{
			await Navigation.PushModalAsync(new ClassicModeLevelSelectionPage());
		}

		/// <summary>
		/// Without the full version, a tap opens the purchase page instead of the board-size
		/// choice.
		/// </summary>
		async void OnButtonTwoPlayersClicked(object sender, EventArgs e)
		{
			if (App.IsFullVersion)
			{
				StartTwoPlayerGameMode();
			}
			else
			{
				await Navigation.PushModalAsync(new PurchasePage());
			}
		}

		/// <summary>
		/// Public and given this page as an argument to GameTwoPlayerPage, so code outside this
		/// class can start a two-player game from here.
		/// </summary>
		public async void StartTwoPlayerGameMode()
		{
			var answer = await DisplayActionSheet("Choose board size", "Cancel", null, "Small - 16 cards", "Normal - 20 cards", "Large - 24 cards");

			// A null answer means the sheet was dismissed without a choice. Tapping Cancel returns
			// the cancel text, which matches none of the branches below, so nothing opens either
			// way.
			if (answer == null)
				return;

			// Each comparison must match the option text passed to DisplayActionSheet exactly.
			// Renaming an option there without changing it here makes that choice do nothing. Each
			// choice maps to a card count: 16, 20 or 24.
			if (answer.Equals("Small - 16 cards"))
				await Navigation.PushModalAsync(new GameTwoPlayerPage(16, this));
			else if (answer.Equals("Normal - 20 cards"))
				await Navigation.PushModalAsync(new GameTwoPlayerPage(20, this));
			else if (answer.Equals("Large - 24 cards"))
				await Navigation.PushModalAsync(new GameTwoPlayerPage(24, this));
		}

		async void OnButtonStickersClicked(object s, EventArgs e)
		{
			await Navigation.PushModalAsync(new StickersPage());
		}

		/// <summary>
		/// The tap is logged before the dialog opens, then the answer is logged as yes or no. This
		/// yields three events per completed dialog.
		/// </summary>
		async void OnButtonImageRateClicked(object sender, EventArgs e)
		{
			DependencyService.Get<IAnalytics>().TrackButtonRateClicked();
			var answer = await DisplayAlert("Rate Math Equals", "If you enjoy Math Equals, would you mind taking a moment to rate it? \nIt won't take more than one minute. \n\nThanks for your support!", "Rate", "Cancel");
			if (answer)
			{
				DependencyService.Get<IAnalytics>().TrackButtonRateYesClicked();
				// Opening the store page is left to the platform's IOpenNativeWebBrowser
				// implementation.
				DependencyService.Get<IOpenNativeWebBrowser>().RateApp();
			}
			else
			{
				DependencyService.Get<IAnalytics>().TrackButtonRateNoClicked();
			}
		}

		/// <summary>
		/// Follows the same log, ask, log pattern as the rate button, with its own three analytics
		/// events.
		/// </summary>
		async void OnButtonImageAppsClicked(object sender, EventArgs e)
		{
			DependencyService.Get<IAnalytics>().TrackButtonMoreAppsClicked();
			var answer = await DisplayAlert("More apps", "Do you want to explore more apps from the developer of Math Equals?", "Yes", "No");
			if (answer)
			{
				DependencyService.Get<IAnalytics>().TrackButtonMoreAppsYesClicked();
				DependencyService.Get<IOpenNativeWebBrowser>().MoreApps();
			}
			else
			{
				DependencyService.Get<IAnalytics>().TrackButtonMoreAppsNoClicked();
			}
		}

		/// <summary>
		/// Opens the same purchase page as a two-player tap without the full version, with no
		/// analytics call.
		/// </summary>
		async void OnButtonImageUnlockClicked(object sender, EventArgs e)
		{
			await Navigation.PushModalAsync(new PurchasePage());
		}

		#endregion
	}
}
