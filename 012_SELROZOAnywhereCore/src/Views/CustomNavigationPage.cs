/*
 * Navigation page that forwards each push and pop event to the affected page and to its binding
 * context, when they implement the lifetime interfaces. The handlers are attached once, in the
 * constructor.
 */
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.Forms;

// ReSharper disable PossibleNullReferenceException

namespace SELROZO.Anywhere.Core.Views
{
    public class CustomNavigationPage : NavigationPage
    {
        public CustomNavigationPage(Page content)
            : base(content)
        {
            Init();
        }

        private void Init()
        {
            Pushed += (sender, e) =>
            {
                (e.Page as IPageLifetime)?.PagePushed();
                (e.Page.BindingContext as INavigationViewModel)?.PagePushed();
            };

            Popped += (sender, e) =>
            {
                (e.Page as IPageLifetime)?.PagePopped();
                (e.Page.BindingContext as INavigationViewModel)?.PagePopped();
            };
        }
    }
}
