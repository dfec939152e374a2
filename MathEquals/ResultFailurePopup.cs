/*
 * Shows a game-over panel with a title, an empty message row and two icon buttons, one to close
 * and one to retry. It keeps the page, category and level it was created with, and each button
 * hands these back to the page. Close sends only the category, while restart sends the category
 * and the same level. Each button is a transparent Button laid over an Image in a small grid, so
 * the icon stays visible while the button takes the tap.
 */
using System;
using Xamarin.Forms;

namespace MathEquals
{
	public class ResultFailurePopup : Frame
	{
		/// <summary>
		/// Held only to be passed back to the page when a button is tapped; the popup never changes
		/// them.
		/// </summary>
		private GameClassicPage _gameClassicPage;
		private GameCategory _gameCategory;
		private int _level;

		public ResultFailurePopup (GameClassicPage gameClassicPage, GameCategory gameCategory, int level)
		{
			_gameClassicPage = gameClassicPage;
			_gameCategory = gameCategory;
			_level = level;

			LabelCustomFont labelTitle = new LabelCustomFont () {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				Text = "Game over"
			};
			FontHelper.SetRegularFont (labelTitle, 100f);

			// Its text starts empty and is not set again here, so the middle row only reserves
			// space between the title and the buttons.
			LabelCustomFont labelMessage = new LabelCustomFont () {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				Text = string.Empty
			};

			FontHelper.SetRegularFont (labelMessage, 60f);

			var imageClose = new Image () {
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Aspect = Aspect.AspectFit,
				Source = "cancel_48.png"
			};
			var buttonImageClose = new Button () {
				BackgroundColor = Xamarin.Forms.Color.Transparent,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			buttonImageClose.Clicked += OnButtonImageCloseClicked;

			var gridClose = new Grid () {
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			gridClose.Children.Add (imageClose);
			// Adding the button after the image draws it on top, so taps anywhere over the icon
			// reach the click handler.
			gridClose.Children.Add (buttonImageClose);

			var imageRestart = new Image () {
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Aspect = Aspect.AspectFit,
				Source = "redo_48.png"
			};
			var buttonImageRestart = new Button () {
				BackgroundColor = Xamarin.Forms.Color.Transparent,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			buttonImageRestart.Clicked += OnButtonImageRestartClicked;
			var gridRestart = new Grid () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			gridRestart.Children.Add (imageRestart);
			gridRestart.Children.Add (buttonImageRestart);

			// Columns are star, 70, 75, 70, star. Close sits in column 1 and restart in column 3,
			// and the 75-unit column keeps a gap between them. The two star columns split the
			// leftover width equally, so the pair stays centred.
			Grid gridButtons = new Grid () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions = {
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
				},
				ColumnDefinitions = {
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength (70, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength (75, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength (70, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
				}
			};
			gridButtons.Children.Add (gridClose, 1, 0);
			gridButtons.Children.Add (gridRestart, 3, 0);

			// Three equal star rows give the title, the message and the buttons one third of the
			// height each.
			var gridFailure = new Grid () { 
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions = {
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
				}, 
				ColumnDefinitions = {
					new ColumnDefinition () { Width = new GridLength (1, GridUnitType.Star) },
				}
			};
			gridFailure.Children.Add (labelTitle, 0, 0);
			gridFailure.Children.Add (labelMessage, 0, 1);
			gridFailure.Children.Add (gridButtons, 0, 2);

			Content = gridFailure;
			BackgroundColor = ColorHelper.AppColorLightRed;
			Padding = new Thickness (50);
			VerticalOptions = LayoutOptions.FillAndExpand;
			HorizontalOptions = LayoutOptions.FillAndExpand;
		}

		private void OnButtonImageCloseClicked(object sender, EventArgs e)
		{
			_gameClassicPage.CloseResultPopup (_gameCategory);
		}

		private void OnButtonImageRestartClicked(object sender, EventArgs e)
		{
			// Passes the level that was just lost, so the restart repeats that level.
			_gameClassicPage.RestartLevel (_gameCategory, _level);
		}
	}
}
