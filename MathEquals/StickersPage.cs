/*
 * Shows an awards page: a header with a back button sits above a table of sticker cells, all
 * framed by blue padding. Each time the page appears it reports an analytics event through the
 * dependency service. The back button closes it with a modal pop.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;

namespace MathEquals
{
    public class StickersPage : BaseContentPage
    {

        public StickersPage()
        {
            
            BackHeaderLayout backHeaderLayout = new BackHeaderLayout("Awards");

            backHeaderLayout.ButtonBack.Clicked += OnButtonBackClicked;

            TableSection stickerTableSection = new TableSection();

            // Every sticker row is 110 units high. The table root holds only the section filled by
            // the loop below.
            TableView tableView = new TableView(){RowHeight=110, BackgroundColor = Color.Transparent, Intent = TableIntent.Data, Root = new TableRoot () {stickerTableSection}};


            List<Sticker> allStickers = StickersToEarn.AllStickers;

            // Stops four entries before the end, so the last four items of
            // StickersToEarn.AllStickers get no cell. For example, 20 stickers give 16 rows, and
            // four or fewer give none.
            for (int i = 0; i < allStickers.Count-4; i++) {

                StickerCell stickerCell = new StickerCell(allStickers[i]);
                stickerTableSection.Add(stickerCell);

            }

            StackLayout mainLayout = new StackLayout()
            {
                BackgroundColor = ColorHelper.AppColorLightestBlue,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    backHeaderLayout,
                    tableView
                }
            };

            // The outer blue layout with 30-unit padding frames the light-blue content. Spacing 0
            // matters little here because it has a single child.
            StackLayout stackLayoutWhole = new StackLayout ()
            {
                BackgroundColor = ColorHelper.AppColorBlue,
                Padding = 30,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Children = {mainLayout}
            };

            Content = stackLayoutWhole;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, so returning to this page records another opening.
            DependencyService.Get<IAnalytics>().TrackAwardsPageOpened();
        }

        private async void OnButtonBackClicked(object sender, EventArgs e)
        {
            // PopModalAsync removes the topmost modal page, which matches this page only when it
            // was pushed modally.
            await Navigation.PopModalAsync();
        }
    }
}
