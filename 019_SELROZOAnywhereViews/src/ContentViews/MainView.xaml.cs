/*
 * Code-behind for a content view that builds item templates for two app bar button rows and a
 * ticket list, and a busy template for the loading indicator. Drawer open and close handlers write
 * a glyph to the drawer option button of the parent's view model and then rebuild its shift
 * buttons. Focus changes on the promo code entry slide the cart preview up, or back to rest.
 */
using System;
using System.Linq;
using TinyMessenger;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Models.Interfaces;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using SELROZO.Anywhere.ViewModels.Helpers;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView : ContentView
    {
        private readonly ITinyMessengerHub _messenger;
        private readonly IAppSession _appSession;

        public MainView()
        {
            InitializeComponent();
            // Templates are set in code after InitializeComponent, because the named elements
            // exist only once the XAML has loaded.
            BindableLayout.SetItemTemplate(LeftBarButtons, new DataTemplate(LoadDataTemplate));
            BindableLayout.SetItemTemplate(RightBarButtons, new DataTemplate(LoadAppBarButtonTemplate));
            BindableLayout.SetItemTemplate(TicketListView, new DataTemplate(new TicketItemTemplate().LoadDataTemplate));
            LoadingIndicator.BusyContentTemplate = new ControlTemplate(LoadBusyContentTemplate);

            PromoCodeEntry.Focused += (s, e) => SetLayoutPosition(true);
            PromoCodeEntry.Unfocused += (s, e) => SetLayoutPosition(false);
        }

        void Handle_DrawerClosed(object sender, System.EventArgs e)
        {
            this.HandleDrawerState("\uf0a8");
        }

        void Handle_DrawerOpened(object sender, System.EventArgs e)
        {
            this.HandleDrawerState("\uf0a9");
        }

        void HandleDrawerState(string icon)
        {
            // The var pattern always matches, even on null, so the explicit null check is what
            // skips a parent without a ViewModelBase binding context.
            if ((Parent?.BindingContext as ViewModelBase) is var viewModel && viewModel != null)
            {
                // Only the first AppBarDrawerOption is updated; a null list or no match leaves the
                // text alone, but shift buttons are still rebuilt.
                var drawerOption = viewModel.LeftBarButtons?.FirstOrDefault(s => s is AppBarDrawerOption)
                    as AppBarDrawerOption;
                if (drawerOption != null)
                {
                    drawerOption.ButtonText = icon;
                }

                viewModel.InitShiftButtons();
            }
        }

        private void SetLayoutPosition(bool onFocus)
        {
            if (onFocus)
            {
                // Portrait default; landscape uses -350 on iOS and -280 elsewhere, so Android
                // landscape moves the preview 280 units up over 50 ms.
                var translateToValue = -300;

                if (Parent?.BindingContext is ViewModelBase viewModel && viewModel != null)
                {
                    if (viewModel.CurrentDeviceOrientation == Common.DeviceOrientation.Landscape)
                    {
                        translateToValue = Device.RuntimePlatform == Device.iOS ? -350 : -280;
                    }
                }

                if (Device.RuntimePlatform == Device.iOS)
                {
                    CartPreview.TranslateTo(0, translateToValue, 50);
                    return;
                }

                if (Device.RuntimePlatform == Device.Android)
                {
                    CartPreview.TranslateTo(0, translateToValue, 50);
                    return;
                }
            }

            // Reached on unfocus, or on focus on a platform other than iOS or Android, where
            // neither branch moves the preview.
            if (Device.RuntimePlatform == Device.iOS)
            {
                CartPreview.TranslateTo(0, 0, 50);
                return;
            }

            if (Device.RuntimePlatform == Device.Android)
            {
                CartPreview.TranslateTo(0, 0, 50);
                return;
            }
        }
    }
}
