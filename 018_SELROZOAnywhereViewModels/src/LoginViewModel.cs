/*
 * Runs the login screen. On Initialize it reads the remembered-login values from Persister. If the
 * remember-me flag, a saved token and a saved username are all present, it signs in silently with
 * the token; otherwise it wipes the remembered values. Interactive login through LoginCommand
 * first tries to resolve an identity provider, and only falls back to username and password when
 * none is found. Password authentication runs on a background task, and a continuation then shows
 * an alert, hands off to the MFA page through ParameterHelper and NavContext, or completes through
 * HandleLoginResponse. On first use a parent-app notice is shown, and its acknowledgement is
 * stored in Persister.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class LoginViewModel : ViewModelBase, IQueryAttributable
    {
        private bool _isFingerprintEnabled;
        private IAsyncCommand _loginCommand;
        private IAsyncCommand _qaOptionsCommand;
        private IAsyncCommand<DisclaimerType> _policyTermsCommand;
        private IAsyncCommand _parentLinkCommand;
        private IAsyncCommand _webLinkSentralCommand;
        private IAsyncCommand _forgotUsernamePasswordCommand;
        private readonly IIoCProvider _iocProvider;
        /// <summary>
        /// Initialize may run more than once; this flag makes the EnvironmentChangedMessage
        /// subscription happen only on the first run, so the handler is not added repeatedly.
        /// </summary>
        private bool _subscribedToEnvironmentChanged;
        private string _password = string.Empty;
        private bool _showPassword;
        private ICommand _showHidePasswordCommand;

        public LoginViewModel(IIoCProvider iocProvider)
        {
            _iocProvider = iocProvider;
        }

        public string AppVersion => PlatformInfo.GetAppVersion();
        public override bool BackgroundActive => true;

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }
        public bool IsFingerprintEnabled
        {
            get => _isFingerprintEnabled;
            set
            {
                if (_isFingerprintEnabled != value)
                {
                    SetProperty(ref _isFingerprintEnabled, value);
                }
            }
        }

        /// <summary>
        /// Controls whether the MFA feature flag is enabled or disabled.
        /// </summary>
        public bool IsMFAEnabled
        {
            get
            {
                // The feature flag service is resolved again on every read. A missing service, a
                // null flag list or an absent "MFAEnabled" entry all collapse to an empty string.
                var mfaFlag = TinyIoCContainer.Current.Resolve<IFeatureFlagService>()?.GetFeatureFlags(string.Empty)?.FirstOrDefault(x => x.Flag == "MFAEnabled")?.Value ?? string.Empty;
                // Only a parseable boolean counts, so "True" gives true, while "", "1" or "yes"
                // fail TryParse and give false.
                return !bool.TryParse(mfaFlag, out var mfaResult) ? false : mfaResult;
            }
        }

        public bool ShowPassword
        {
            get { return _showPassword; }
            set => SetProperty(ref _showPassword, value);
        }
        public string LogoImage => IsAustralia ? "studentPayPlusLogo" : "selrozoAnywhereLogo";
        public ICommand ShowHidePasswordCommand
        {
            get
            {
                // Created on first access and then cached, so every binding reads the same command
                // instance; the other command properties follow the same pattern.
                return _showHidePasswordCommand ??
                       (_showHidePasswordCommand =
                           new Command(() => { ShowPassword = !ShowPassword; }));
            }
        }
        public IAsyncCommand<DisclaimerType> PolicyTermsCommand
        {
            get
            {
                return _policyTermsCommand ?? (_policyTermsCommand =
                           new AsyncCommand<DisclaimerType>(async (DisclaimerType d) => await InvokeShowDisclaimer(d)));
            }
        }
        public IAsyncCommand ParentLinkCommand
        {
            get
            {
                // The store link depends on the runtime platform and the region. Any platform
                // other than iOS, not just Android, gets the second pair of links.
                return _parentLinkCommand ?? (_parentLinkCommand = new AsyncCommand(async () =>
                {
                    if (Device.RuntimePlatform == "iOS")
                    {
                        await Launcher.OpenAsync(IsAustralia
                            ? "https://apps.apple.com/au/app/sentral-for-parents/id1238744022"
                            : "https://itunes.apple.com/us/app/myschoolbucks/id661878685?mt=8");
                    }
                    else
                    {
                        await Launcher.OpenAsync(IsAustralia
                            ? "https://play.google.com/store/apps/details?id=com.sentral.mobile&hl=en&gl=US"
                            : "https://play.google.com/store/apps/details?id=com.calnoren.selrozo&feature=search_result");
                    }
                }));
            }
        }
        public IAsyncCommand WebLinkSentralCommand
        {
            get
            {
                return _webLinkSentralCommand ?? (_webLinkSentralCommand = new AsyncCommand(async () =>
                {
                    await Launcher.OpenAsync("https://www.parentportal.example/");
                }));
            }
        }
        public IAsyncCommand ForgotUsernamePasswordCommand
        {
            get
            {
                return _forgotUsernamePasswordCommand ?? (_forgotUsernamePasswordCommand = new AsyncCommand(async () =>
                {
                    await NavigateOnMainThreadAsync("ResetPasswordStart");
                }));
            }
        }
        public IAsyncCommand QAOptionsCommand
        {
            get
            {
                return _qaOptionsCommand ?? (_qaOptionsCommand = new AsyncCommand(async () =>
                {
                    await NavigateOnMainThreadAsync("QAOptions");
                }));
            }
        }
        public IAsyncCommand LoginCommand
        {
            get
            {
                return _loginCommand ?? (_loginCommand = new AsyncCommand(async () =>
                {
                    // With no provider selected, ExecuteGetIdpCommand runs first. If it selects
                    // one, the provider flow replaces password login entirely and the command
                    // stops here.
                    if (SelectedIdentityProvider == null)
                    {
                        await ExecuteGetIdpCommand();
                        if (SelectedIdentityProvider != null)
                        {
                            await HandleIdp(SelectedIdentityProvider);
                            return;
                        }
                    }

                    // Missing credentials end the command silently, with no alert and without
                    // touching IsLoading.
                    if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
                    {
                        return;
                    }
                    IsLoading = true;
                    Login login = null;
                    // Task.Run unwraps the task returned by HandleSessionAndSettings, so t is the
                    // settings task. ContinueWith plus Unwrap lets the outer await wait for the
                    // async continuation to finish, not just for it to start.
                    await Task.Run(() =>
                    {
                        // The session's MFA flag is refreshed from the feature flag before
                        // authenticating.
                        AppSession.MFAEnabled = IsMFAEnabled;
                        login = AuthenticationService.Login(Username, Password);
                        if (login != null)
                        {
                            Persister.SetBooleanValue("IsLoggedin", true);
                        }
                        // login?.UserKey lets a null login still reach HandleSessionAndSettings.
                        return HandleSessionAndSettings(login, login?.UserKey);

                    }).ContinueWith(async (t) =>
                    {
                        // login is captured from the background closure. Because ContinueWith has
                        // no options, this continuation runs whatever the outcome of t, and a null
                        // login shows the generic credentials alert.
                        if (login == null)
                        {
                            IsLoading = false;
                            DialogService.Alert("Invalid username or password. Please check username and password and try again.",
                                null, "Error");
                            return;
                        }

                        // For an MFA challenge, the credentials, token and remember-me choice are
                        // stored as named parameters. The settings task is pushed with the login
                        // under the key "mfa", and the route's key query tells the MFA page which
                        // NavContext entry to pop.
                        if (login.LoginStatus == LoginStatus.Mfa)
                        {
                            IsLoading = false;
                            ParameterHelper.Instance.SetParameter("VerificationDetails", login.UserDetails);
                            ParameterHelper.Instance.SetParameter("mfausername", Username);
                            ParameterHelper.Instance.SetParameter("mfapassword", Password);
                            ParameterHelper.Instance.SetParameter("sessionToken", login.Token);
                            ParameterHelper.Instance.SetParameter("rememberMe", RememberMe);
                            Persister.SetBooleanValue("IsLoggedin", true);
                            NavContext.Push("mfa", new Tuple<Task<UserSettings>, Login>(t, login));
                            await NavigateOnMainThreadAsync("MFA?key=mfa");
                            return;
                        }

                        // IsLoading stays true until HandleLoginResponse has finished.
                        await HandleLoginResponse(t, login);
                        IsLoading = false;

                        // Flyout, shift popup and POS location updates happen only for a Success
                        // status, not for other non-MFA statuses.
                        if (login != null && login.LoginStatus == LoginStatus.Success)
                        {
                            ShiftPopupOnLogin(true);
                            EnableFlyout();
                            PublishPOSLocation(false);
                        }
                    }).Unwrap();
                }));
            }
        }

        protected internal virtual async Task OnEnvironmentChanged(EnvironmentChangedMessage message)
        {
            // Demo mode forces SSO off. ShowDemoMode is then re-raised so bindings re-read it
            // after the environment change.
            if (ShowDemoMode)
            {
                SsoEnabled = false;
            }

            RaisePropertyChanged(nameof(ShowDemoMode));
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            if (!_subscribedToEnvironmentChanged)
            {
                MessageCenter.Subscribe<EnvironmentChangedMessage>(
                    async (msg) =>
                    {
                        await OnEnvironmentChanged(msg);
                    });

                _subscribedToEnvironmentChanged = true;
            }

            AppSession.MFAEnabled = IsMFAEnabled;
            AppSession.IsSSOLogin = Persister.GetBooleanValue(("IsSSOLogin"));
            RememberMe = Persister.GetBooleanValue("RememberMeKey");
            var tokenKey = Persister.GetValue("RememberMeLoginToken");
            AppSession.MfaSessionKey = Persister.GetValue("RememberMeMFAToken");
            Username = Persister.GetValue("RememberMeUserName");

            // Silent login needs all three saved values. Its task is not awaited, so the
            // disclaimer check below runs without waiting for it.
            if (RememberMe && !string.IsNullOrEmpty(tokenKey) && !string.IsNullOrEmpty(Username))
            {
                RememberMeTokenLogin(tokenKey, Username, AppSession.MfaSessionKey);
            }
            else
            {
                // Any partial saved set, such as a token without a username, is cleared so it is
                // never reused.
                RememberMe = false;
                Persister.SetValue("RememberMeLoginToken", null);
                Persister.SetValue("RememberMeUserName", null);
                Persister.SetBooleanValue("RememberMeKey", RememberMe);
            }

            // The notice reappears on each Initialize until one of the dialog callbacks in
            // RedirectToParentApp stores the flag.
            if (!Persister.GetBooleanValue("HasShownParentDisclaimer"))
            {
                RedirectToParentApp();
            }
        }

        public override async Task ShutDown()
        {
            // Credentials are cleared before base shutdown, and the flyout is re-enabled
            // afterwards.
            Password = "";
            Username = "";
            await base.ShutDown();
            EnableFlyout();
        }

        /// <summary>
        /// Token-based counterpart of LoginCommand. Unlike it, an MFA status here only stops the
        /// loading indicator and does not navigate.
        /// </summary>
        private async Task RememberMeTokenLogin(string token, string username, string mfaSessionKey)
        {
            IsLoading = true;
            Login login = null;
            await Task.Run(() =>
            {
                login = AuthenticationService.LoginRememberMe(token, username, mfaSessionKey);
                if (login != null)
                {
                    Persister.SetBooleanValue("IsLoggedin", true);
                }
                return HandleSessionAndSettings(login, login.UserKey);
            }).ContinueWith(async (t) =>
            {
                if (t.IsFaulted)
                {
                    // Exceptions from the background work arrive wrapped in an AggregateException,
                    // hence the InnerException test. Only NotAuthenticatedException clears the
                    // saved token and username, and RememberMe is written back unchanged.
                    if (t.Exception?.InnerException is NotAuthenticatedException)
                    {
                        Persister.SetValue("RememberMeLoginToken", null);
                        Persister.SetValue("RememberMeUserName", null);
                        Persister.SetBooleanValue("RememberMeKey", RememberMe);
                        await DialogService.AlertAsync(
                            "Your token has expired. Please login again.",
                            "Authentication Failed", "OK");
                    }

                    IsLoading = false;
                    return;
                }

                if (login.LoginStatus == LoginStatus.Mfa)
                {
                    IsLoading = false;
                    return;
                }

                // Passes the stored SSO flag and true to HandleLoginResponse, marking this as the
                // remember-me path.
                await HandleLoginResponse(t, login, AppSession.IsSSOLogin, true);
                IsLoading = false;

                if (login != null && login.LoginStatus == LoginStatus.Success)
                {
                    ShiftPopupOnLogin(true);
                    PublishPOSLocation(false);
                }
            }).Unwrap();
        }

        private void RedirectToParentApp()
        {
            // When IsAustralia is set, the notice is informational only. Elsewhere a confirmation
            // offers a redirect that first tries the app's URL scheme and, if that cannot open,
            // falls back to the store URI from IPlatformInfo.
            if (IsAustralia)
            {
                DialogService.Alert("If you are a parent wanting to place Canteen orders or purchase from your school store, please access StudentPayPlus via Sentral for Parents Portal, App or visit www.parentportal.example", () =>
                {
                    Persister.SetBooleanValue("HasShownParentDisclaimer", true);
                    return Task.CompletedTask;

                }, "Parents");
            }
            else
            {
                DialogService.Confirm("If you're a parent looking to make online payments at your school, please select OK to be taken to the MySchoolBucks Parent App", async (redirect) =>
                {
                    if (redirect)
                    {
                        if (!await Launcher.TryOpenAsync("msbmobile://"))
                        {
                            await Launcher.OpenAsync(_iocProvider
                                .Resolve<IPlatformInfo>().GetParentAppStoreURI());
                        }
                    }

                    // Set whether the user accepted or declined, so the confirmation is shown only
                    // once.
                    Persister.SetBooleanValue("HasShownParentDisclaimer", true);

                }, "Parents");
            }

        }

        public async void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            // Shell navigation passes query attributes here, and only an "idp" entry is acted on.
            // A null dictionary is treated as having no entry.
            if (!(query?.ContainsKey("idp") ?? false))
            {
                return;
            }

            // The value is URL-decoded and used as a NavContext key. The popped object must be an
            // IdpModel, or nothing happens.
            var key = HttpUtility.UrlDecode(query["idp"]);
            var idp = NavContext.Pop(key) as IdpModel;

            if (idp == null)
            {
                return;
            }
            // The remembered username is restored before the provider flow takes over.
            Username = Persister.GetValue("RememberMeUserName");
            await HandleIdp(idp);
        }
    }
}
