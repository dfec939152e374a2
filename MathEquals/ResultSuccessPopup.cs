/*
 * Shows the level-complete panel: a title, a message naming how many stars were earned, a row of
 * three star images and three icon buttons for close, restart and next level. The constructor
 * stores the page, category and level, and each button hands them back to the page, which decides
 * what happens next. The star count is used only to build the message and choose the star images;
 * it is not stored. As in the failure panel, every button is a transparent Button layered over its
 * Image, so the icon shows while the button takes the tap.
 */
using System;
using Xamarin.Forms;

namespace MathEquals
{
	public class ResultSuccessPopup : Frame
	{
		private GameClassicPage _gameClassicPage;
		private GameCategory _gameCategory;
		/// <summary>
		/// Kept with the category so the restart and next-level handlers can tell the page which
		/// level this panel was for.
		/// </summary>
		private int _level;

		/// <summary>
		/// starsEarned sets both the wording and the star images; values other than 1, 2 or 3 still
		/// produce a message with that number.
		/// </summary>
		public ResultSuccessPopup (GameClassicPage gameClassicPage, GameCategory gameCategory, int level, int starsEarned)
		{
			_gameClassicPage = gameClassicPage;
			_gameCategory = gameCategory;
			_level = level;

			LabelCustomFont labelTitle = new LabelCustomFont () {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = ColorHelper.AppColorRed,
				Text = "Awesome!"
			};
			FontHelper.SetRegularFont (labelTitle, 100f);

			LabelCustomFont labelMessage = new LabelCustomFont () {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = ColorHelper.AppColorRed
			};

			// Only exactly 1 takes the singular, so 1 gives "1 star", while 0, 2 or 3 give
			// "stars".
			if (starsEarned == 1) {
				labelMessage.Text = "You've completed the level and you've earned " + starsEarned + " star";
			} else {
				labelMessage.Text = "You've completed the level and you've earned " + starsEarned + " stars";
			}
			FontHelper.SetRegularFont (labelMessage, 50f);

			Image star1Image = new Image ();
			Image star2Image = new Image ();
			Image star3Image = new Image ();

			// One 125-unit row in three equal columns; the images are placed here before their
			// sources are chosen below.
			Grid gridStarsEarned = new Grid (){ 
				VerticalOptions = LayoutOptions.Center,
				RowDefinitions = {
					new RowDefinition { Height = new GridLength (125, GridUnitType.Absolute) },
				}, 
				ColumnDefinitions = {
					new ColumnDefinition () { Width = new GridLength (1, GridUnitType.Star) },
					new ColumnDefinition () { Width = new GridLength (1, GridUnitType.Star) },
					new ColumnDefinition () { Width = new GridLength (1, GridUnitType.Star) }
				}
			};
			gridStarsEarned.Children.Add (star1Image, 0, 0);
			gridStarsEarned.Children.Add (star2Image, 1, 0);
			gridStarsEarned.Children.Add (star3Image, 2, 0);

			// star_48 marks an earned star and star_gray_50 an unearned one, filled left to right.
			// Any count outside 1 to 3 leaves all three images without a source, so the row shows
			// empty.
			if (starsEarned == 1) {
				star1Image.Source = "star_48.png";
				star2Image.Source = "star_gray_50.png";
				star3Image.Source = "star_gray_50.png";
			} else if (starsEarned == 2) {
				star1Image.Source = "star_48.png";
				star2Image.Source = "star_48.png";
				star3Image.Source = "star_gray_50.png";
			} else if (starsEarned == 3) {
				star1Image.Source = "star_48.png";
				star2Image.Source = "star_48.png";
				star3Image.Source = "star_48.png";
			}

			var imageClose = new Image () {
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.FillAndExpand,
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
			gridClose.Children.Add (buttonImageClose);

			var imageRestart = new Image () {
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.FillAndExpand,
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

			var imageNextLevel = new Image () {
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Source = "arrow_48.png"
			};
			var buttonImageNextLevel = new Button () {
				BackgroundColor = Xamarin.Forms.Color.Transparent,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			buttonImageNextLevel.Clicked += OnButtonImageNextLevelClicked;
			var gridNextLevel = new Grid () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			gridNextLevel.Children.Add (imageNextLevel);
			gridNextLevel.Children.Add (buttonImageNextLevel);

			// Columns are star, 70, 75, 70, 75, 70, star. The three buttons take columns 1, 3 and
			// 5, each 75-unit column is a gap between two buttons, and the outer star columns
			// share the rest equally to centre the row. Adding a button means adding a 70 and a 75
			// column and shifting the indexes.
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
					new ColumnDefinition { Width = new GridLength (75, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength (70, GridUnitType.Absolute) },
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
				}
			};
			gridButtons.Children.Add (gridClose, 1, 0);
			gridButtons.Children.Add (gridRestart, 3, 0);
			// Next level is offered at every level; after level 25 the page shows the completion
			// alert instead of another level.
			gridButtons.Children.Add (gridNextLevel, 5, 0);

			// Four equal rows give the title, the message, the stars and the buttons a quarter of
			// the height each.
			var gridPopUpResult = new Grid (){ 
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions = {
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) }
				}, 
				ColumnDefinitions = {
					new ColumnDefinition () { Width = new GridLength (1, GridUnitType.Star) }
				}
			};
			gridPopUpResult.Children.Add (labelTitle, 0, 0);
			gridPopUpResult.Children.Add (labelMessage, 0, 1);
			gridPopUpResult.Children.Add (gridStarsEarned, 0, 2);
			gridPopUpResult.Children.Add (gridButtons, 0, 3);

			Content = gridPopUpResult;
			// Light blue background with red text here, in contrast to the failure panel's red
			// background with white text.
			BackgroundColor = ColorHelper.AppColorLightestBlue;
			Padding = new Thickness (50);
			VerticalOptions = LayoutOptions.FillAndExpand;
			HorizontalOptions = LayoutOptions.FillAndExpand;
		}

		private void OnButtonImageCloseClicked(object sender, EventArgs e)
		{
			// Only the category goes back on close; the level is not passed.
			_gameClassicPage.CloseResultPopup (_gameCategory);
		}

		private void OnButtonImageRestartClicked(object sender, EventArgs e)
		{
			// Passes the level just completed, so that same level is played again.
			_gameClassicPage.RestartLevel (_gameCategory, _level);
		}

		private void OnButtonImageNextLevelClicked(object sender, EventArgs e)
		{
			// Passes the current level, not the next one; working out which level follows is left
			// to the page.
			_gameClassicPage.NextLevel (_gameCategory, _level);
		}
	}
}
