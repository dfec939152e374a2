/*
 * Runs one classic-mode level as a modal page: the constructor builds a header with a back button
 * and a game grid for the given category and level, and both the grid and the result popups are
 * handed this page. ShowResultPopup animates a success or failure popup into view, saves stars on
 * success, reports analytics, then checks sticker and category unlocks and shows toasts.
 * CloseResultPopup, RestartLevel and NextLevel all refresh the parent's level overview before
 * popping this page. Any follow-up page is pushed through the parent's Navigation.
 */
using System;

using SQLite.Net;

using Toasts;

using Xamarin.Forms;

namespace MathEquals
{
	public class GameClassicPage : BaseContentPage
	{
		#region Fields

		StackLayout _contentLayout;

		StackLayout _rootLayout;

		Frame _resultPopup;

		/// <summary>
		/// The level selection page that opened this one; used to refresh its overview and to push
		/// follow-up pages after this page is popped.
		/// </summary>
		ClassicModeLevelSelectionPage _parent;

		GameCategory _gameCategory;

		int _level;

		#endregion Fields

		#region Constructor

		public GameClassicPage(ClassicModeLevelSelectionPage parent, GameCategory gameCategory, int level)
		{
			_parent = parent;

			_gameCategory = gameCategory;
			_level = level;

			// Stays empty for any category not listed in the switch, giving a blank header.
			string textHeader = string.Empty;

			switch (gameCategory)
			{
				case GameCategory.Add:
					textHeader = "Category: Add - Level: " + level;
					break;
				case GameCategory.Subtract:
					textHeader = "Category: Subtract - Level: " + level;
					break;
				case GameCategory.Multiply:
					textHeader = "Category: Multiply - Level: " + level;
					break;
				case GameCategory.Divide:
					textHeader = "Category: Divide - Level: " + level;
					break;
				case GameCategory.Random:
					textHeader = "Category: Random - Level: " + level;
					break;
				default:
					break;
			}

			// Backbutton
			BackHeaderLayout headerLayout = new BackHeaderLayout(textHeader);
			// Going back only pops this page; nothing is saved and the parent overview is not
			// refreshed.
			headerLayout.ButtonBack.Clicked += OnButtonBackClicked;

			GameGridClassic gameGrid = new GameGridClassic(gameCategory, level, this);

			_rootLayout = new StackLayout
			{
				BackgroundColor = ColorHelper.AppColorLightestBlue,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children =
				{
					headerLayout,
					gameGrid,
				},
			};

			// Outer layout that the result popup is later added to, so its bounds set the popup's
			// size and position.
			_contentLayout = new StackLayout
			{
				BackgroundColor = ColorHelper.AppColorBlue,
				Padding = 30,
				Spacing = 0,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				Children =
				{
					_rootLayout,
				},
			};

			this.Content = _contentLayout;
		}

		#endregion Constructor

		#region Methods

		async void OnButtonBackClicked(object sender, EventArgs e)
		{
			await Navigation.PopModalAsync();
		}

		public async void ShowResultPopup(bool succeededLevel, GameCategory gameCategory, int level, int starsEarned, int tries)
		{
			if (succeededLevel)
			{
				_resultPopup = new ResultSuccessPopup(this, gameCategory, level, starsEarned);
			}
			else
			{
				_resultPopup = new ResultFailurePopup(this, gameCategory, level);
			}

			// The popup work is queued on the UI thread and not awaited, so saving, analytics and
			// unlock checks below run without waiting for the animation.
			Device.BeginInvokeOnMainThread(async () =>
			{
				// Starting from a zero-size rectangle makes the popup grow out of the top-left
				// corner; with content bounds 0,0,400,700 it animates to 25,25,350,650 over 1500
				// ms.
				_resultPopup.Layout(new Rectangle(0, 0, 0, 0));

				_contentLayout.Children.Add(_resultPopup);

				await _resultPopup.LayoutTo(new Rectangle(_contentLayout.Bounds.X + 25, _contentLayout.Bounds.Y + 25, _contentLayout.Bounds.Width - 50, _contentLayout.Bounds.Height - 50), 1500, Easing.BounceOut);
			});

			if (succeededLevel)
			{
				// Stars and tries are stored only for a passed level; a failure still reaches the
				// analytics call below with its starsEarned value.
				await App.LocalDB.SaveStarsForLevel(gameCategory, level, starsEarned, tries);
			}

			// analytics
			DependencyService.Get<IAnalytics>().TrackStarsEarnedForLevel(gameCategory.ToString(), level.ToString(), starsEarned);

			int newStickersUnlocked = await StickerUnlockChecker.NumberOfNewStickersUnlocked();

			if (newStickersUnlocked > 0)
			{
				var notificator = DependencyService.Get<IToastNotificator>();

				await notificator.Notify(ToastNotificationType.Success,
										 "Award!",
										 "You have earned a new award!",
										 TimeSpan.FromSeconds(5));
			}

			// Holds only the last category unlocked in this run, so if two unlock at once the
			// toast names just the later one, although each is tracked.
			string newCategory = string.Empty;

			// unlock stuff
			if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Subtract, 1))
			{
				// Stickers 100 to 103 mark whether each category unlock has already been
				// announced, so each toast and analytics event fires once.
				if (!await App.LocalDB.IsStickerUnlocked(100))
				{
					newCategory = GameCategory.Subtract.ToString();
					await App.LocalDB.UnlockNewStickerAsync(100);
					DependencyService.Get<IAnalytics>().TrackCategoryUnlocked(GameCategory.Subtract.ToString());
				}
			}

			if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Multiply, 1))
			{
				if (!await App.LocalDB.IsStickerUnlocked(101))
				{
					newCategory = GameCategory.Multiply.ToString();
					await App.LocalDB.UnlockNewStickerAsync(101);
					DependencyService.Get<IAnalytics>().TrackCategoryUnlocked(GameCategory.Multiply.ToString());
				}
			}

			if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Divide, 1))
			{
				if (!await App.LocalDB.IsStickerUnlocked(102))
				{
					newCategory = GameCategory.Divide.ToString();
					await App.LocalDB.UnlockNewStickerAsync(102);
					DependencyService.Get<IAnalytics>().TrackCategoryUnlocked(GameCategory.Divide.ToString());
				}
			}

			if (await LevelUnlockHelper.LevelIsUnlocked(GameCategory.Random, 1))
			{
				if (!await App.LocalDB.IsStickerUnlocked(103))
				{
					newCategory = GameCategory.Random.ToString();
					await App.LocalDB.UnlockNewStickerAsync(103);
					DependencyService.Get<IAnalytics>().TrackCategoryUnlocked(GameCategory.Random.ToString());
				}
			}

			// new category notification
			if (!string.IsNullOrEmpty(newCategory))
			{
				var notificator = DependencyService.Get<IToastNotificator>();

				await notificator.Notify(ToastNotificationType.Success,
										 "Game category unlocked!",
										 "You have unlocked game category " + newCategory,
										 TimeSpan.FromSeconds(5));
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Static counter shared with GameCell, reset so each new level starts counting from
			// zero.
			GameCell.NumberOfClicks = 0;

			DependencyService.Get<IAnalytics>().TrackClassicGamePageOpened();
			DependencyService.Get<IAnalytics>().TrackLevelStarted(_gameCategory.ToString(), _level.ToString());
		}

		public async void CloseResultPopup(GameCategory gameCategory)
		{
			await _parent.UpdateLevelOverview(gameCategory);

			await Navigation.PopModalAsync();
		}

		public async void RestartLevel(GameCategory gameCategory, int level)
		{
			// Refreshing before the pop lets the parent show the new stars as soon as it is
			// visible again.
			await _parent.UpdateLevelOverview(gameCategory);

			await Navigation.PopModalAsync();
			// Pushed through the parent's Navigation because this page has just been removed from
			// the modal stack.
			await _parent.Navigation.PushModalAsync(new GameClassicPage(_parent, gameCategory, level));
		}

		public async void NextLevel(GameCategory gameCategory, int currentLevel)
		{
			await _parent.UpdateLevelOverview(gameCategory);

			await Navigation.PopModalAsync();

			// Levels run up to 25; at 25 only the completion alert is shown. Moving from level 10
			// to 11 opens level 11 only in the full version and otherwise opens PurchasePage.
			if (currentLevel < 25)
			{
				if (currentLevel == 10)
				{
					if (App.IsFullVersion)
					{
						OpenNextLevel(gameCategory, currentLevel + 1);
					}
					else
					{
						await _parent.Navigation.PushModalAsync(new PurchasePage());
					}
				}
				else
				{
					OpenNextLevel(gameCategory, currentLevel + 1);
				}
			}
			else
			{
				await _parent.DisplayAlert("Well done!", "You have completed all the levels for category " + gameCategory.ToString(), "OK");
			}
		}

		async void OpenNextLevel(GameCategory gameCategory, int newLevel)
		{
			await _parent.Navigation.PushModalAsync(new GameClassicPage(_parent, gameCategory, newLevel));
		}
		#endregion Methods
	}
}
