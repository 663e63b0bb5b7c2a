/*
 * When the shell's binding context changes, this code re-subscribes the date selector's tap
 * handler, initialises the view model, then lays out the flyout header for phone or tablet. The
 * layout sits in a finally block, so it still runs if initialisation throws, as long as ViewModel
 * is an AppShellViewModel.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Models;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            try
            {
                // Removing before adding leaves exactly one subscription, however often the
                // binding context changes.
                semanticDateSelector.Tapped -= SemanticDateSelector_Tapped;
                semanticDateSelector.Tapped += SemanticDateSelector_Tapped;
                ((AppShellViewModel)ViewModel).Initialise();
            }
            finally
            {
                if (ViewModel is AppShellViewModel viewModel)
                {
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        flyoutHeader.IsVisible = true;
                        flyoutHeader.SetPhoneMode();

                        // The host's logo wins. The built-in glyph is used only when a primary
                        // colour is set. Otherwise the icon is left as it was.
                        if (viewModel.HostBuilder.AppTitleLogo != null)
                            headerIcon.SetGlyph(viewModel.HostBuilder.AppTitleLogo, viewModel.AppConfig.PrimaryColour);
                        else if (!string.IsNullOrEmpty(viewModel.AppConfig.PrimaryColour))
                            headerIcon.SetGlyph(@"<svg xmlns=""http://www.w3.org/2000/svg"" width=""24"" height=""24"" fill=""none""><path fill=""#000"" fill-rule=""evenodd"" d=""M16.5 18c-.5.8-1.6.9-2.3.3l-1.6 1.1c-1 .6-2 .6-3 0l-1.7-1.1c-.7.6-1.700.5-2.4-.3l-1.3-1.3c-.7-.7-.7-1.7 0-2.4l1.1-1.5a4 4 0 010-3L5.2 8.1a1.7 1.7 0 010-2.4l1.2-1.2c.7-.7 1.7-.7 2.4 0l1.8 1.1c1-.6 2-.6 3 0l1.5-1.1c.8-.6 1.8-.5 2.5.2l1.2 1.2c.7.7.7 1.7 0 2.4l-1 1.6c.7 1 .7 2 0 3l1 1.5c.8.7.8 1.7 0 2.4L16.5 18zM12 16a4 4 0 100-8 4 4 0 000 8z"" clip-rule=""evenodd""/></svg>", viewModel.AppConfig.PrimaryColour);

                        // A null or empty name hides the label instead of showing blank text.
                        if (!string.IsNullOrEmpty(viewModel.HostBuilder.AppName))
                        {
                            appNameLabel.IsVisible = true;
                            appNameLabel.Text = viewModel.HostBuilder.AppName;
                        }
                        else
                        {
                            appNameLabel.IsVisible = false;
                        }

                        // Thickness takes left, top, right, bottom, so the -40 bottom margin pulls
                        // the content below the header up by 40 units.
                        flyoutHeader.Margin = new Thickness(22, 30, 22, -40);
                        override_date_label.Margin = new Thickness(0, 0, 20, 0);
                    }
                    else
                    {
                        // On non-phone idioms the header is only switched to tablet mode if it is
                        // already visible; it is never made visible here.
                        if (flyoutHeader.IsVisible)
                        {
                            flyoutHeader.SetTabletMode();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the tap to the view model's override-date display.
        /// </summary>
        private void SemanticDateSelector_Tapped(object sender, EventArgs e)
        {
            ((AppShellViewModel)ViewModel).ShowOverrideDate();
        }
    }
}
