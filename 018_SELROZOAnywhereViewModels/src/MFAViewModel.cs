/*
 * Drives a two-stage multi-factor sign-in: the first step picks where a code is sent, and the
 * second takes the code and completes login. The constructor reads credentials and contact details
 * from ParameterHelper, builds the options and wires both steps with callbacks that call the MFA
 * service. SelectedStep indexes Steps, so the send callback moves it from 0 to 1 and BackCommand
 * moves it back. Both callbacks and ResendCommand reach the code step as Steps[1], and
 * verification relies on login parameters that ApplyQueryAttributes pops from the navigation
 * context.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class MFAViewModel : ViewModelBase, IQueryAttributable
    {
        private IEnumerable<VerificationOption> _parameters;
        private IAsyncCommand _backCommand;
        private ICommand _closeCommand;
        private ICommand _resendCommand;
        private VerificationOption _selectedOption;
        private int _selectedStep;
        private IList<IStep> _steps;
        private IMFAService _mfaService;
        private readonly string _mfaUserName;
        private readonly string _mfaPassword;
        public string MFAUserName
        {
            get { return _mfaUserName; }
        }
        public string MFAPassword
        {
            get { return _mfaPassword; }
        }

        /// <summary>
        /// Set from navigation; its Login part supplies the user key passed to
        /// HandleSessionAndSettings after verification.
        /// </summary>
        public Tuple<Task<UserSettings>, Login> _loginparameters { get; set; }
        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            // Without a "key" entry the login parameters stay unset.
            if (query == null || !query.ContainsKey("key")) return;

            // The as cast leaves the property null if the stored object is of another type.
            _loginparameters = NavContext.Pop(query["key"], true) as Tuple<Task<UserSettings>, Login>;
        }

        public IEnumerable<VerificationOption> VerificationOptions => _parameters;

        public IList<IStep> Steps
        {
            get => _steps;
            set
            {
                _steps = value;
                RaisePropertyChanged();
            }
        }

        public int SelectedStep
        {
            get => _selectedStep;
            set
            {
                _selectedStep = value;
                RaisePropertyChanged();
                RaisePropertyChanged(() => BackVisible);
            }
        }

        /// <summary>
        /// Hidden on the first step, since there is no earlier step to return to.
        /// </summary>
        public bool BackVisible => SelectedStep != 0;

        public override IAsyncCommand BackCommand => _backCommand ?? (_backCommand = new AsyncCommand(
                                                         async () =>
                                                         {
                                                             // Ignored while a request is running so the step
                                                             // cannot change under it.
                                                             if (IsLoading) return;
                                                             SelectedStep = --SelectedStep;
                                                         }));

        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(
        async () =>
        {
            if (IsLoading)
                return;
            // ".." goes back one level in Shell navigation, leaving the MFA flow.
            await Shell.Current.GoToAsync("..");
        }));

        public ICommand ResendCommand => _resendCommand ?? (_resendCommand = new AsyncCommand(
         async () =>
         {
             // Resends through the option picked on the first step; before any pick
             // _selectedOption is null and an empty type string is sent.
             IsLoading = true;
             var platformInfo = TinyIoCContainer.Current.Resolve<IPlatformInfo>();
             var deviceDescription = $"{platformInfo.GetDeviceManufacturer()} {platformInfo.GetDeviceModel()} {platformInfo.GetOperatingSystem()} {platformInfo.GetOperatingSystemVersion()}";
             MfaResponse response = new MfaResponse();
             await this.DoWorkAsync<MfaResponse>().Do(() =>
                 _mfaService.SendMfaCode(MFAUserName, MFAPassword, _selectedOption?.VerificationType.ToString() ?? string.Empty, deviceDescription))
                 .Then((result) =>
                 {
                     IsLoading = false;
                     // IsLoading is cleared only here in the Then callback.
                     if (result == null)
                     {
                         return;
                     }
                     response = result;
                     // The new request id replaces the old one, so a later verify answers the
                     // latest code request; the entered code and error flag are cleared as well.
                     if (Steps[1] is CodeStep steps && response != null && steps.Verification != null)
                     {
                         steps.Verification.RequestId = response.RequestId;
                         steps.Verification.InvalidOTP = false;
                         steps.Verification.Code = string.Empty;
                     }
                 }).Execute();
         }));

        public MFAViewModel(IMFAService mfaService)
        {
            _mfaService = mfaService;
            ParameterHelper.Instance.TryGetParameter<string>("mfausername", out _mfaUserName);
            ParameterHelper.Instance.TryGetParameter<string>("mfapassword", out _mfaPassword);
            // The token and rememberMe are captured by the code step callback below and used only
            // after a successful verification.
            ParameterHelper.Instance.TryGetParameter<string>("sessionToken", out string token);
            ParameterHelper.Instance.TryGetParameter<bool>("rememberMe", out bool rememberMe);

            ParameterHelper.Instance.TryGetParameter<VerificationDetails>("VerificationDetails", out VerificationDetails verificationDetails);
            var options = new List<VerificationOption>();
            // Options are added in a fixed order, email first, and only for non-empty values; with
            // no details the list is empty.
            if (!String.IsNullOrEmpty(verificationDetails?.Email))
            {
                var email = new VerificationOption(VerficationType.Email, "\uF0E0", "Email Code", verificationDetails.Email);
                options.Add(email);
            }
            if (!String.IsNullOrEmpty(verificationDetails?.PhoneNumber))
            {
                var phone = new VerificationOption(VerficationType.Text, "\uE1F0", "Text code to", verificationDetails.PhoneNumber);
                options.Add(phone);
            }
            _parameters = options;

            // Order matters: index 0 is the option step and index 1 the code step, and the
            // callbacks and ResendCommand reach the steps by these indexes.
            Steps = new List<IStep>
            {
                new VerificationStep(async (s) =>
                {
                    // Cancelling leaves the flow without sending anything.
                    if (s.ResultType == VerificationResult.Cancel)
                    {
                        await Shell.Current.GoToAsync("..");
                        return;
                    }
                    var platformInfo = TinyIoCContainer.Current.Resolve<IPlatformInfo>();
                    var deviceDescription = $"{platformInfo.GetDeviceManufacturer()} {platformInfo.GetDeviceModel()} {platformInfo.GetOperatingSystem()} {platformInfo.GetOperatingSystemVersion()}";
                    MfaResponse response = null;
                    await this.DoWorkAsync<MfaResponse>().Do(() =>
                        _mfaService.SendMfaCode(MFAUserName, MFAPassword, s.VerificationType.ToString(), deviceDescription))
                        .Then((result) =>
                        {
                            // Remembered so that ResendCommand uses the same channel.
                            _selectedOption = s;
                            response = result;
                        }).Execute();

                    // Stays on the first step when the send produced no response.
                    if (response == null) return;

                    if (!(Steps[1] is CodeStep c)) return;

                    c.Verification.RequestId = response.RequestId;
                    c.Update(s);
                    // Moves from 0 to 1, showing the code step.
                    SelectedStep = ++SelectedStep;

                   
                }),
            new CodeStep(async (v) =>
            {
                 // Guards against a second verify while one is running.
                 if (IsLoading) return;
                    IsLoading = true;
                    LoginModel mfaResponse = null;
                    Login mfalogin = new Login();
                    // VerifyMfaCode is called synchronously, so it runs on a worker thread. The
                    // Login is filled only when a response comes back; otherwise it stays empty.
                    await Task.Run(() =>
                    {
                        mfaResponse = _mfaService.VerifyMfaCode(MFAUserName, MFAPassword, v.RequestId, v.Code, v.RememberMe);
                        if (mfaResponse != null)
                        {
                            mfalogin = new Login
                            {
                                LoginStatus = mfaResponse.Result,
                                Token = token,
                                MfaSessionKey = mfaResponse.MfaSessionKey,
                                AppToken = mfaResponse.AppToken
                            };
                        }
                        // Set the IsLoggedIn key to true.
                        if (mfaResponse?.Result == LoginStatus.Success)
                            Persister.SetBooleanValue("IsLoggedin", true);
                        // Expects _loginparameters to have been set through ApplyQueryAttributes.
                        // This result is the task that HandleLoginResponse receives as t.
                        return HandleSessionAndSettings(mfalogin, this._loginparameters.Item2?.UserKey);
                    }).ContinueWith(async t =>
                    {
                        // A missing or non-success result marks the code invalid and keeps the
                        // user on this step.
                        if (mfaResponse == null || mfaResponse?.Result != LoginStatus.Success)
                        {
                            IsLoading = false;
                            v.InvalidOTP = true;
                            return;
                        }
                        await HandleLoginResponse(t, mfalogin);
                        IsLoading = false;
                        if (mfalogin != null && mfalogin.LoginStatus == LoginStatus.Success)
                        {
                            // rememberMe comes from the parameter read in the constructor, while
                            // v.RememberMe is the choice made on the code step; each one stores
                            // different values.
                            if (rememberMe)
                            {
                                Persister.SetBooleanValue("RememberMeKey", rememberMe);
                                Persister.SetValue("RememberMeUserName", MFAUserName);
                                Persister.SetValue("RememberMeLoginToken", token);
                            }

                            if (v.RememberMe)
                            {
                                Persister.SetValue("RememberMeMFAToken", mfaResponse?.MfaSessionKey);
                            }
                            ShiftPopupOnLogin(true);
                            EnableFlyout(true);
                            PublishPOSLocation(false);

                        }
                    }).Unwrap();
            })
            };

            // Fills the first step with the options built above and gives the code step this
            // BackCommand, so its back action decrements SelectedStep.
            if (Steps[0] is VerificationStep vStep)
            {
                vStep.Update(VerificationOptions);
            }

            if (Steps[1] is CodeStep cStep)
            {
                cStep.BackCommand = BackCommand;
            }

            RaisePropertyChanged(() => Steps);

        }
    }
}
