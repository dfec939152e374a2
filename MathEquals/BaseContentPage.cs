using Xamarin.Forms;

namespace MathEquals
{
    //This content page contains main functionality shared by all pages
    public class BaseContentPage : ContentPage
    {
        public BaseContentPage()
        {
        }

        /// <summary>
        /// These overrides only call the base for now, giving one shared place for behaviour added
        /// to every page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
