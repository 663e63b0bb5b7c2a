/*
 * Login page with no navigation bar: pressing Enter in the password field runs the view model's
 * login command if it can execute, appearing calls EnableFlyout(false), and leaving clears both
 * credential fields.
 */
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.ViewModels;
using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class Login : BaseContentPage<LoginViewModel>
    {
        public Login()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            // LoadingIndicator only exists after InitializeComponent, so this must follow it.
            LoadingIndicator.BusyContentTemplate = CreateBusyContentTemplate();

            // Set command for Keyboard enter. Since Xamarin.Forms not supports binding for this we have to do this in code.
            PasswordText.Completed += async (sender, e) =>
            {
                // If no LoginViewModel is bound yet, or the command cannot execute, Enter does
                // nothing.
                if (BindingContext is LoginViewModel loginViewModel && loginViewModel.LoginCommand.CanExecute(null))
                {
                    await loginViewModel.LoginCommand.ExecuteAsync();
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (BindingContext is LoginViewModel viewModel)
            {
                viewModel.EnableFlyout(false);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clearing here means the credentials are not still filled in when the page appears
            // again.
            PasswordText.Text = null;
            UsernameText.Text = null;
        }
    }
}
