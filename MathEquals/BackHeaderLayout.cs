/*
 * Builds a fixed-height header bar with a tappable back icon on the left and a centred title in
 * the middle. SetTitle can switch the title between two players by swapping its text and colour.
 * Callers reach the back control through ButtonBack and attach their own click handlers, since the
 * layout wires none itself.
 */
using Xamarin.Forms;

namespace MathEquals
{
	public class BackHeaderLayout : Grid
	{	
		private LabelCustomFont _labelTitle;

		public BackHeaderLayout (string title)
		{
			_labelTitle = new LabelCustomFont () {
				Text = title,
				TextColor = ColorHelper.AppColorLightRed,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.Center
			};
			FontHelper.SetRegularFont (_labelTitle, 60f);

			Image imageButtonBack = new Image ()
			{
				Source = "undo_48.png"
			};

			ButtonBack = new Button ()
			{
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};

			var grid = new Grid () {
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End
			};
			grid.Children.Add (imageButtonBack);
			// The transparent button is added after the image so it is drawn on top and takes the
			// taps while the icon shows through.
			grid.Children.Add (ButtonBack);

			Padding = new Thickness (15, 0, 15, 0);
			BackgroundColor = ColorHelper.AppColorLightestBlue;
			HorizontalOptions = LayoutOptions.FillAndExpand;
			VerticalOptions = LayoutOptions.Fill;
			RowDefinitions.Add(new RowDefinition () { Height = new GridLength (70, GridUnitType.Absolute) });
			ColumnDefinitions.Add (new ColumnDefinition ()
			{
				Width = new GridLength (40, GridUnitType.Absolute)
			});
			ColumnDefinitions.Add (new ColumnDefinition () {
				Width = new GridLength (1, GridUnitType.Star)
			});

			// The right 40-unit column stays empty; matching the left one keeps the star column,
			// and so the title, centred across the whole header.
			ColumnDefinitions.Add (new ColumnDefinition () {
				Width = new GridLength (40, GridUnitType.Absolute)
			});

			Children.Add (grid, 0, 0);
			Children.Add (_labelTitle, 1, 0);
		}

		public Button ButtonBack { get; set; }

		public void SetTitle (bool isPlayer1sTurn)
		{
			if (isPlayer1sTurn) {
				_labelTitle.Text = MultiplayerConstants.TEXT_PLAYER1_TURN;
				_labelTitle.TextColor = MultiplayerConstants.COLOR_PLAYER1_TURN;
			} else {
				_labelTitle.Text = MultiplayerConstants.TEXT_PLAYER2_TURN;
				_labelTitle.TextColor = MultiplayerConstants.COLOR_PLAYER2_TURN;
			}
		}
	}
}
