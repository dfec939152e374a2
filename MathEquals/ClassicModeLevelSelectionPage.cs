/*
 * Shows a modal page of level cells for one game category and swaps that inner layout when another
 * category is tapped. The page handles the cells' click events only between OnAppearing and
 * OnDisappearing. A category tap refreshes local data for that category, then either rebuilds the
 * level layout or shows a locked message. A level tap checks whether the level is unlocked, plus
 * the full-version flag for level 11, before pushing the game page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MathEquals
{
	public class ClassicModeLevelSelectionPage : BaseContentPage
	{
		#region Members

		/// <summary>
		/// Container whose only child is the category layout, so swapping categories replaces just
		/// this child and leaves the back header in place.
		/// </summary>
		StackLayout _levelSelectionContainerLayout;

		/// <summary>
		/// Replaced rather than changed on each category switch; it must keep pointing at the child
		/// currently in the container, or the Remove call will miss it.
		/// </summary>
		CategoryAndLevelSelectionLayout _categoryAndLevelSelectionLayout;

		#endregion

		#region Constructors

		public ClassicModeLevelSelectionPage()
		{
			// actions
			var backHeaderLayout = new BackHeaderLayout("Level selection");
			backHeaderLayout.ButtonBack.Clicked += OnButtonBackClicked;

			// controls
			_categoryAndLevelSelectionLayout = new CategoryAndLevelSelectionLayout(GameCategory.Add);

			// layout
			_levelSelectionContainerLayout = new StackLayout
			{
				BackgroundColor = ColorHelper.AppColorLightRed,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(0, 0, 0, 0),
				Spacing = 3,
				Children =
				{
					_categoryAndLevelSelectionLayout
				}
			};

			var levelSelectionLayout = new StackLayout 
			{
				BackgroundColor = ColorHelper.AppColorBlue,
				Padding = 30,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = 
				{
					backHeaderLayout,
					_levelSelectionContainerLayout
				}
			};

			Content = levelSelectionLayout;
		}

		#endregion


		#region Event handling

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The events are reached through the cell types rather than one cell instance, so
			// subscribing here and unsubscribing in OnDisappearing stops the handlers from
			// stacking up each time the page reappears.
			CategoryCell.CellClicked += HandleCategoryCellClicked;
			LevelCell.CellClicked += HandleLevelCellClicked;

			DependencyService.Get<IAnalytics>().TrackLevelSelectionPageOpened();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			CategoryCell.CellClicked -= HandleCategoryCellClicked;
			LevelCell.CellClicked -= HandleLevelCellClicked;
		}

		async void OnButtonBackClicked(object sender, EventArgs e)
		{
			await Navigation.PopModalAsync();
		}

		async void HandleCategoryCellClicked(object sender, EventArgs e)
		{
			// The cast assumes the event always passes CategoryCellClickedEventArgs; any other
			// argument type throws InvalidCastException.
			var gameCategory = ((CategoryCellClickedEventArgs)e).gameCategory;
			await UpdateLevelOverview(gameCategory);
		}

		async void HandleLevelCellClicked(object sender, EventArgs e)
		{
			var gameCategory = ((LevelCellClickedEventArgs)e).gameCategory;
			var level = ((LevelCellClickedEventArgs)e).level;

			var levelIsUnlocked = await LevelUnlockHelper.LevelIsUnlocked(gameCategory, level);
			if (levelIsUnlocked)
			{
				// Level 11 needs both the unlock and the full version, while every other unlocked
				// level opens directly.
				if (level == 11)
				{
					if (App.IsFullVersion)
					{
						OpenLevel(gameCategory, level);
					}
					else
					{
						// show purchase page
						await Navigation.PushModalAsync(new PurchasePage());
					}
				}
				else
				{
					OpenLevel(gameCategory, level);
				}
			}
			else
			{
				await DisplayAlert("Locked", "This level isn't unlocked yet", "OK");
			}
		}

		async void OpenLevel(GameCategory gameCategory, int level)
		{
			await Navigation.PushModalAsync(new GameClassicPage(this, gameCategory, level));
		}

		#endregion


		#region Private methods

		public async Task UpdateLevelOverview(GameCategory gameCategory)
		{
			// Renews the stored data before the unlock check below, so the check reads the
			// refreshed state.
			await App.LocalDB.RenewData(gameCategory);

			if (gameCategory != GameCategory.Add)
			{
				// A category counts as unlocked when its level 1 is. For example, if Multiply
				// level 1 is locked, tapping Multiply shows the Multiply alert and keeps the
				// current layout.
				var newCategoryUnlocked = await LevelUnlockHelper.LevelIsUnlocked(gameCategory, 1);
				if (newCategoryUnlocked)
				{
					// The layout swap is posted to the main thread because the awaits above may
					// resume on another thread.
					Device.BeginInvokeOnMainThread(async () => 
					{
						_levelSelectionContainerLayout.Children.Remove(_categoryAndLevelSelectionLayout);
						_categoryAndLevelSelectionLayout = new CategoryAndLevelSelectionLayout(gameCategory);
						_levelSelectionContainerLayout.Children.Add(_categoryAndLevelSelectionLayout); 
					});
				}
				else
				{
					if (gameCategory == GameCategory.Subtract)
					{
						await DisplayAlert("Locked", "Category Subtract isn't unlocked yet.\n\nFirst you have to unlock category Add - level 21", "OK");
					}
					else if (gameCategory == GameCategory.Multiply)
					{
						await DisplayAlert("Locked", "Category Multiply isn't unlocked yet.\n\nFirst you have to unlock category Subtract - level 21", "OK");
					}
					else if (gameCategory == GameCategory.Divide)
					{
						await DisplayAlert("Locked", "Category Divide isn't unlocked yet.\n\nFirst you have to unlock category Multiply - level 21", "OK");
					}
					else if (gameCategory == GameCategory.Random)
					{
						await DisplayAlert("Locked", "Category Random isn't unlocked yet.\n\nFirst you have to unlock category Divide - level 21", "OK");
					}
				}
			}
			else
			{
				Device.BeginInvokeOnMainThread(async () => 
				{
					_levelSelectionContainerLayout.Children.Remove(_categoryAndLevelSelectionLayout);
					_categoryAndLevelSelectionLayout = new CategoryAndLevelSelectionLayout(gameCategory); 
					_levelSelectionContainerLayout.Children.Add(_categoryAndLevelSelectionLayout);
				});
			}
		}

		#endregion
	}
}
