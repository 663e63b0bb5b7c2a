/*
 * Lets the user choose and confirm a new password, then submits it through the password reset
 * service in two calls: first a reset key is fetched for the device, then that key is used to
 * reset the password. The NewPassword and ConfirmPassword setters re-raise every validity flag,
 * because each flag reads both fields. The resulting status decides the outcome: success and
 * lockout show an alert and return to login, and any other status shows an error and keeps the
 * user on the page.
 */
using AutoMapper;
using FFImageLoading;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class ResetPasswordStep4ViewModel : ViewModelBase, IQueryAttributable
    {
        #region Fields
        private readonly IPasswordResetService _passwordService;
        private const int MinPasswordLength = 8;
        private const int MaxPasswordLength = 60;
        #endregion

        #region Objects and Properties

        private string _usernameText;
        private string _newPassword;
        private string _confirmPassword;
        private bool _makingApiCall;
        #endregion

        #region Lifecycle and Construction

        public ResetPasswordStep4ViewModel(IPasswordResetService passwordService)
        {
            _passwordService = passwordService;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
        }
        #endregion

        #region Bindable Properties

        public string UsernameText
        {
            get { return _usernameText; }
            set
            {
                // Decodes percent escapes again after ApplyQueryAttributes has URL-decoded the
                // value, so the name passes through both decoders.
                value = Uri.UnescapeDataString(value);
                SetProperty(ref _usernameText, value);
            }
        }

        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                SetProperty(ref _newPassword, value);
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(NewPasswordValid));
                RaisePropertyChanged(nameof(ConfirmPasswordValid));
            }
        }

        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                SetProperty(ref _confirmPassword, value);
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(NewPasswordValid));
                RaisePropertyChanged(nameof(ConfirmPasswordValid));
            }
        }
        public bool MakingApiCall
        {
            get => _makingApiCall;
            set => SetProperty(ref _makingApiCall, value);
        }
        #endregion

        #region Computed Properties

        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(NewPassword) && !string.IsNullOrEmpty(ConfirmPassword) && NewPasswordValid && ConfirmPasswordValid; }
        }

        /// <summary>
        /// An empty value counts as valid so no error shows before typing; otherwise &amp;&amp;
        /// binds tighter than ||, giving a length check from 8 to 60 inclusive: 7 characters is
        /// false, 8 and 60 are true, 61 is false.
        /// </summary>
        public bool NewPasswordValid
        {
            get { return string.IsNullOrEmpty(NewPassword) || NewPassword.Length >= MinPasswordLength && NewPassword.Length <= MaxPasswordLength; }
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison; two null or two empty values count as equal, which
        /// is why IsValid also checks both fields for empty.
        /// </summary>
        public bool ConfirmPasswordValid
        {
            get { return string.Equals(NewPassword, ConfirmPassword); }
        }
        #endregion

        #region Commands
        private IAsyncCommand _submitCommand;

        public IAsyncCommand SubmitCommand =>
        _submitCommand ?? (_submitCommand = new AsyncCommand(async () => await ExecuteSubmitCommand()));

        private IAsyncCommand _closeCommand;

        public IAsyncCommand CloseCommand =>
        _closeCommand ?? (_closeCommand = new AsyncCommand(async () => await ExecuteCloseCommand()));

        #endregion

        #region Navigation

        /// <summary>
        /// Leaves UsernameText unchanged for a null query or a missing username key.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null)
                return;

            if (!query.ContainsKey("username"))
                return;

            var username = HttpUtility.UrlDecode(query["username"]);
            UsernameText = username;
        }

        private async Task ExecuteSubmitCommand()
        {
            if (!IsValid)
                return;

            // Stays Undefined when the key request does not return Success, which sends the switch
            // to its default error branch.
            PasswordResetStatus status = PasswordResetStatus.Undefined;

            await DoWorkAsync().Do(() =>
            {
                MakingApiCall = true;

                // The same device identifier is sent with both the key request and the reset call.
                var keyResult = _passwordService.GetPasswordResetKey(Persister.GetDeviceUniqueIdentifier());

                if (keyResult.Status == PasswordResetStatus.Success)
                    status = _passwordService.ResetPassword(keyResult.ResetKey, NewPassword, Persister.GetDeviceUniqueIdentifier());
                
            })
            .SuppressMainLoading()
            .ThenAsync(async () =>
            {
                // Success and Locked both end on the Login route, while every other status,
                // including Undefined, only shows an alert and leaves the form open for another
                // try.
                switch (status)
                {
                    case PasswordResetStatus.Success:
                        await DialogService.AlertAsync("Password reset has been successful", "");
                        await Shell.Current.GoToAsync("Login");
                        break;
                    case PasswordResetStatus.Locked:
                        await DialogService.AlertAsync("Sorry, for security reasons your user profile is temporarily locked out due to multiple failed attempts. Please wait at least 10 minutes before trying again.", "Error");
                        await Shell.Current.GoToAsync("Login");
                        break;
                    default:
                        await DialogService.AlertAsync("There was a problem resetting your password. Please try again.", "Error");
                        break;
                }
            })
            .Finally(() => MakingApiCall = false)
            .Execute();
        }

        private async Task ExecuteCloseCommand()
        {
            // Leaves through the relative Login route only when the prompt is confirmed.
            if (await DialogService.ConfirmAsync("Are you sure you want to exit?"))
                await Shell.Current.GoToAsync("Login");
        }
        #endregion
    }
}
