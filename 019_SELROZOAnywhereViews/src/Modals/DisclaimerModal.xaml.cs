/*
 * Shows a disclaimer in a web view inside a modal page with Accept and Decline buttons. The
 * navigating handler sends phone, mail and off-site links to the system launcher, and on a privacy
 * page it turns Decline into Back. After each load, injected script makes links open in the same
 * view and, on iOS tablets, fixes the viewport width. Decline steps back through web history,
 * restoring the buttons, or calls the view model's decline command.
 */
using System;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DisclaimerModal : BaseContentPage<DisclaimerViewModel>
    {
        public DisclaimerModal()
        {
            InitializeComponent();
            // Assigns a back-button action that does nothing.
            CustomBackButtonAction = () => { };
        }
        
        void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            ViewModel.ContentLoading = true;
            
            // A URL containing "studentpayplus" skips the external check, so it loads here even if
            // it is a tel: or mailto: link.
            if (!e.Url.Contains("studentpayplus"))
            {
                if (e.Url.Contains("tel:") || e.Url.Contains("mailto:") ||
                    !e.Url.Contains("payportal.example"))
                {
                    // This navigation is cancelled and handed to the system, so the loading flag
                    // is cleared here.
                    e.Cancel = true;
                    ViewModel.ContentLoading = false;
                    Launcher.OpenAsync(new Uri(e.Url));
                }
            }

            if (e.Url.Contains("getprivacy"))
            {
                DeclineButton.Text = "Back";

                // Accept is hidden only when Decline is shown, so Back stays the one exit.
                if (ViewModel.DeclineVisible)
                {
                    AcceptButton.IsVisible = false;
                }
            }
        }

        void OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            ViewModel.ContentLoading = false;
            
            string iosTabletFix = DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Idiom == DeviceIdiom.Tablet ? @"var meta = document.createElement('meta');
                                   meta.setAttribute('name', 'viewport');
                                   meta.setAttribute('content', 'width=700');
                                   document.getElementsByTagName('head')[0].appendChild(meta);" : string.Empty;
            
            // Setting target to _self keeps links in this view, so they still pass through
            // OnNavigating.
            String jsRemoveTargets = @"(function()
                                {
                                    var hyperlinks = document.getElementsByTagName('a');
                                    for(var i = 0; i < hyperlinks.length; i++)
                                    {
                                        if(hyperlinks[i].getAttribute('target') != null)
                                        {
                                            hyperlinks[i].setAttribute('target', '_self');
                                        }
                                    }
                                })()";

            // Off iOS tablets the prefix is empty, so only the link script runs.
            TPWebView.Eval(iosTabletFix + jsRemoveTargets);
        }

        void DeclineButton_Clicked(object sender, EventArgs e)
        {
            // Going back leaves the privacy page, so the changes made in OnNavigating are undone.
            if (TPWebView.CanGoBack)
            {
                DeclineButton.Text = "Decline";
                AcceptButton.IsVisible = true;
                TPWebView.GoBack();
            }
            else
            {
                ViewModel.DeclineCommand();
            }
        }
    }
}
