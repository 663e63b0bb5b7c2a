/*
 * Collects the email address or mobile number that a password reset validation code is sent to,
 * validates it as the user types, and asks the password reset service to send the code. The
 * channel arrives as the isemailcode query value through ApplyQueryAttributes. Setting IsEmailCode
 * re-raises every wording property, so the page switches between email and mobile text.
 * NextCommand sends the request inside DoWorkAsync and then navigates to step 2, passing on the
 * same channel.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using Xamarin.Forms;
using FFImageLoading;
using AutoMapper;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Models;
using System.Text.RegularExpressions;

namespace SELROZO.Anywhere.ViewModels
{
    public class ResetPasswordStep1ViewModel : ViewModelBase, IQueryAttributable
    {
        #region Fields
        private readonly IPasswordResetService _passwordService;
        private string _emailRegex = "^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$";
        /// <summary>
        /// Accepts ten digits grouped three, three and four, with optional parentheses around the
        /// first group and an optional dash, dot, bullet or space after each of the first two
        /// groups; (555) 123-4567 and 5551234567 both match, 555-1234 does not.
        /// </summary>
        private string _phoneRegex = "^\\(?([0-9]{3})\\)?[-.● ]?([0-9]{3})[-.● ]?([0-9]{4})$";
        #endregion

        #region Objects and Properties

        private bool _isEmailCode;
        private string _email;
        private string _phoneNumber;
        private bool _makingApiCall;

        #endregion

        #region Lifecycle and Construction

        public ResetPasswordStep1ViewModel(IPasswordResetService passwordService)
        {
            _passwordService = passwordService;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
        }
        #endregion

        #region Bindable Properties
        public string HeaderText => IsEmailCode ? "Enter Email Address" : "Enter Mobile Number";
        public string DescriptionText => IsEmailCode ? "Enter your email address and we'll send an email with a validation code to reset your password or recover your username" : "Enter your mobile phone number and we'll send a text message with a validation code to reset your password or recover your username";
        public string ErrorText => IsEmailCode ? "Enter a valid email address." : "Enter a valid mobile number";
        public string DisclaimerText => IsEmailCode ? "Note: This option will only work if your email has been saved in your User Profile" : "Note: This option will only work if your mobile phone has been saved in your User Profile";
        public string WatermarkText => IsEmailCode ? "Enter Email Address" : "Enter 10 digit Mobile Number";
        
        /// <summary>
        /// Also notifies IsTextCode and every wording property, since all of them are computed from
        /// this flag and would otherwise keep showing the previous channel's text.
        /// </summary>
        public bool IsEmailCode
        {
            get => _isEmailCode;
            set
            {
                SetProperty(ref _isEmailCode, value);

                RaisePropertyChanged(nameof(IsTextCode));
                RaisePropertyChanged(nameof(HeaderText));
                RaisePropertyChanged(nameof(DescriptionText));
                RaisePropertyChanged(nameof(ErrorText));
                RaisePropertyChanged(nameof(DisclaimerText));
                RaisePropertyChanged(nameof(WatermarkText));
            }
        }

        public bool IsTextCode => !IsEmailCode;

        public string Email
        {
            get { return _email; }
            set
            {
                SetProperty(ref _email, value);
                // The validity flags and ShowInputError read Email, so they are re-raised here and
                // the page updates on each keystroke.
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(IsEmailValid));
                RaisePropertyChanged(nameof(ShowInputError));
            }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                SetProperty(ref _phoneNumber, value);
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(IsPhoneValid));
                RaisePropertyChanged(nameof(ShowInputError));
                RaisePropertyChanged(nameof(PhoneNumberFormatted));
            }
        }

        /// <summary>
        /// Removes every character that is not a digit or a plus sign, so (555) 123-4567 becomes
        /// 5551234567 before it is sent; it is read only after IsValid has confirmed that
        /// PhoneNumber is non-empty.
        /// </summary>
        private string PhoneNumberFormatted => Regex.Replace(PhoneNumber, "[^\\d+]", "");
        
        public bool MakingApiCall
        {
            get => _makingApiCall;
            set => SetProperty(ref _makingApiCall, value);
        }
        #endregion

        #region Computed Properties

        /// <summary>
        /// Checks only the field for the current channel, so an invalid email is ignored while the
        /// mobile channel is selected, and the reverse.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (IsEmailCode)
                    return !string.IsNullOrEmpty(Email) && IsEmailValid;

                return !string.IsNullOrEmpty(PhoneNumber) && IsPhoneValid;
            }

        }

        public bool IsEmailValid
        {
            get { return !string.IsNullOrEmpty(Email) && Regex.IsMatch(Email, _emailRegex, RegexOptions.IgnoreCase); }
        }

        public bool IsPhoneValid
        {
            get { return !string.IsNullOrEmpty(PhoneNumber) && Regex.IsMatch(PhoneNumber, _phoneRegex, RegexOptions.IgnoreCase); }
        }

        /// <summary>
        /// Stays false while the active field is empty, so no error shows before typing; it turns
        /// true once entered text fails the active pattern, for example 555-12 on the mobile
        /// channel.
        /// </summary>
        public bool ShowInputError
        {
            get
            {
                var isInputEmpty = IsEmailCode ? string.IsNullOrEmpty(Email) : string.IsNullOrEmpty(PhoneNumber);
                return !isInputEmpty && !IsValid;
            }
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
            // Returns early so the service is never called with input that failed validation.
            if (!IsValid)
                return;

            // MakingApiCall is set inside the work delegate and cleared in Finally after
            // navigation, with main loading and dialog messages suppressed through the builder
            // calls.
            await DoWorkAsync().Do(() =>
            {
                MakingApiCall = true;

                // Both branches send the device identifier from Persister; the mobile branch sends
                // the stripped digits rather than the raw entry.
                if (IsEmailCode)
                    _passwordService.RequestValidationCode(email: Email, preferredDeviceID: Persister.GetDeviceUniqueIdentifier());
                else
                    _passwordService.RequestValidationCode(phoneNumber: PhoneNumberFormatted, preferredDeviceID: Persister.GetDeviceUniqueIdentifier());
                        
                
            })
                .SuppressMainLoading()
                .SuppressDialogMessages()
                .Finally(async () =>
                {
                    // IsEmailCode is formatted as True or False, which bool.TryParse in step 2
                    // accepts regardless of case.
                    await Shell.Current.GoToAsync($"ResetPasswordStep2?isemailcode={IsEmailCode}");
                    MakingApiCall = false;
                })
                .Execute();
        }

        private async Task ExecuteCloseCommand()
        {
            // The flow is left only when the prompt is confirmed, and then through the absolute
            // ///Login route.
            if (await DialogService.ConfirmAsync("Are you sure you want to exit?"))
                await Shell.Current.GoToAsync("///Login");
        }
        #endregion

        #region Navigation

        /// <summary>
        /// Ignores a null query, a missing isemailcode key and any value bool.TryParse rejects,
        /// leaving IsEmailCode unchanged; true or True selects the email channel.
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
