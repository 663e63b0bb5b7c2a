/*
 * Takes the validation code the user received, checks it with the password reset service, and on
 * success forwards the user login ID the service returns to step 3. The isemailcode query value
 * only chooses the description wording. The service result is kept in a local that the Finally
 * callback inspects to choose between a lockout alert, a generic error alert and navigation.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using FFImageLoading;
using AutoMapper;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Models;
using System;

namespace SELROZO.Anywhere.ViewModels
{
    public class ResetPasswordStep2ViewModel : ViewModelBase, IQueryAttributable
    {
        #region Fields
        private readonly IPasswordResetService _passwordService;
        #endregion

        #region Objects and Properties

        private string _validationCode;
        private bool _makingApiCall;
        private bool _isEmailCode;

        #endregion

        #region Lifecycle and Construction

        public ResetPasswordStep2ViewModel(IPasswordResetService passwordService)
        {
            _passwordService = passwordService;
        }


        public override async Task Initialize()
        {
            await base.Initialize();
        }

        #endregion

        #region Bindable Properties

        public bool IsEmailCode
        {
            get => _isEmailCode;
            set
            {
                SetProperty(ref _isEmailCode, value);
                // DescriptionText is computed from IsEmailCode, so it is re-raised here.
                RaisePropertyChanged(nameof(DescriptionText));
            }
        }

        public string DescriptionText => IsEmailCode ? "Please Enter the validation code from the email we sent you:" : "Please enter the validation code from the text we sent you:";

        public string ValidationCode
        {
            get { return _validationCode; }
            set
            {
                SetProperty(ref _validationCode, value);
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public bool MakingApiCall
        {
            get => _makingApiCall;
            set => SetProperty(ref _makingApiCall, value);
        }
        #endregion

        #region Computed Properties

        /// <summary>
        /// Any non-empty code is accepted locally; its format is left to the service.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(ValidationCode); }
        }
        #endregion

        #region Commands
        private IAsyncCommand _nextCommand;

        public IAsyncCommand NextCommand =>
        _nextCommand ?? (_nextCommand = new AsyncCommand(async () => await ExecuteNextCommand()));

        private IAsyncCommand _closeCommand;

        public IAsyncCommand CloseCommand =>
        _closeCommand ?? (_closeCommand = new AsyncCommand(async () => await ExecuteCloseCommand()));

        private async Task ExecuteNextCommand()
        {
            if (!IsValid)
                return;           

            // Starts as a new result so the Finally branch has an object to read even when
            // ValidateCode never assigns one.
            var result = new PasswordResetValidationCodeResult();

            await DoWorkAsync().Do(() =>
            {
                MakingApiCall = true;

                result = _passwordService.ValidateCode(ValidationCode, Persister.GetDeviceUniqueIdentifier());
            })
            .SuppressMainLoading()
            .SuppressDialogMessages()
            .Finally(async () =>
            {
                // Locked is checked before the login ID, so a locked profile gets the lockout
                // message whatever else the result holds; an empty UserLoginID counts as a failed
                // code, and a non-empty one goes into the step 3 route as is, where step 3
                // URL-decodes it.
                MakingApiCall = false;
                if (result.PinStatus == PasswordResetStatus.Locked)
                    DialogService.Alert($"Sorry, for security reasons your user profile is temporarily locked out due to multiple failed attempts. Please wait at least 10 minutes before trying again.");
                else if (string.IsNullOrEmpty(result.UserLoginID))
                    DialogService.Alert($"An error occurred with your validation code. Please make sure it is correct and try again.");
                else
                    await Shell.Current.GoToAsync($"ResetPasswordStep3?username={result.UserLoginID}");
            })
            .Execute();
        }

        private async Task ExecuteCloseCommand()
        {
            // Uses the relative Login route, unlike the absolute ///Login in step 1.
            if (await DialogService.ConfirmAsync("Are you sure you want to exit?"))
                await Shell.Current.GoToAsync("Login");
        }
        #endregion

        #region Navigation

        /// <summary>
        /// Same parsing as step 1: a null query, a missing key or an unparsable value leaves
        /// IsEmailCode, and so DescriptionText, unchanged.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null)
                return;

            if (!query.ContainsKey("isemailcode"))
                return;

            var isEmailValid = bool.TryParse(query["isemailcode"], out var isEmailCode);
            if (isEmailValid)
                IsEmailCode = isEmailCode;
        }
        #endregion
    }
}
