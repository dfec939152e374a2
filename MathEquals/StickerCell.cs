/*
 * Builds one list row for a sticker, with the picture column on the left and the title,
 * description and earn date stacked on the right. The constructor lays out a dimmed row with a
 * lock picture and then starts an asynchronous check against the local database without waiting
 * for it. When that check finds the sticker unlocked, it updates the fields the constructor
 * created: the picture, the opacity, a "new" badge and the earn date.
 */
using SQLite.Net;
using System;
using Xamarin.Forms;

namespace MathEquals
{
    public class StickerCell : ViewCell
    {
        #region Declaration
        /// <summary>
        /// Starts as the lock picture and is replaced by the sticker's own picture only once the
        /// sticker is found unlocked.
        /// </summary>
        private Image _imageSticker;
        private Image _imageNew;
        private Grid _gridRoot;
        /// <summary>
        /// Kept as a field so the asynchronous check can overwrite the date with the one from the
        /// unlocked record.
        /// </summary>
        private LabelCustomFont _labelEarnDate;
        #endregion

        public StickerCell(Sticker stickerToShow)
        {
            LabelCustomFont labelTitle = new LabelCustomFont()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = stickerToShow.Name,
                TextColor = Color.Black
            };
            FontHelper.SetRegularFont(labelTitle, 28);

            LabelCustomFont labelDescription = new LabelCustomFont()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = stickerToShow.Description,
                TextColor = Color.Black
            };
            FontHelper.SetRegularFont(labelDescription, 22);

            _labelEarnDate = new LabelCustomFont()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = stickerToShow.EarnDateAsString,
                TextColor = Color.Black
            };
            FontHelper.SetRegularFont(_labelEarnDate, 22);

            // Rows split the height 3:2:2, so in the 100-high root row, minus 10 padding on each
            // side, the title gets about 34 and each other label about 23.
            Grid gridStickerInfo = new Grid
            {
                Padding = 10,
                RowSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Star) }
                }
            };
            gridStickerInfo.Children.Add(labelTitle, 0, 0);
            gridStickerInfo.Children.Add(labelDescription, 0, 1);
            gridStickerInfo.Children.Add(_labelEarnDate, 0, 2);

            _imageSticker = new Image()
            {
                Source = "lock.png"
            };
            _imageNew = new Image();
            // Neither image is given a row or column, so both share one cell and the badge draws
            // over the sticker picture.
            Grid gridImage = new Grid
            {
                Padding = 10,
                Children =
                {
                    _imageSticker,
                    _imageNew
                }
            };

            // Half opacity marks the row as locked until the check raises it to 1.0.
            _gridRoot = new Grid
            {
                BackgroundColor = Color.Transparent,
                Opacity = 0.5,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = 125},
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 100 }
                }
            };
            _gridRoot.Children.Add(gridImage, 0, 0);
            _gridRoot.Children.Add(gridStickerInfo, 1, 0);

            // This runs after every field it writes has been created, and the constructor does not
            // wait for it, so the row first appears locked and changes later.
            CheckIfUnlocked(stickerToShow);

            View = _gridRoot;
        }

        private async void CheckIfUnlocked(Sticker stickerToShow)
        {
            bool isUnlocked = await App.LocalDB.IsStickerUnlocked(stickerToShow.StickerId);
            if (isUnlocked)
            {
                _imageSticker.Source = stickerToShow.PathToImage;
                _gridRoot.Opacity = 1.0;

                // If no unlocked record is returned, the picture and opacity still change, but the
                // badge and date do not.
                Sticker unlockedSticker = await App.LocalDB.GetUnlockedSticker(stickerToShow.StickerId);
                if (unlockedSticker != null)
                {
                    if (unlockedSticker.IsNew)
                    {
                        _imageNew.Source = "new_award.png";
                        // The flag is cleared right after the badge is shown, so the badge appears
                        // only in the first row built after the unlock.
                        await App.LocalDB.SetStickerIsNotNewAnymore(unlockedSticker);
                    }

                    _labelEarnDate.Text = unlockedSticker.EarnDateAsString;
                }
            }
        }
    }
}
