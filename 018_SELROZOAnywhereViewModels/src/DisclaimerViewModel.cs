/*
 * Shows one of several information screens (contact, privacy, terms, licensing, offline terms),
 * chosen by a tuple taken from the navigation context. ApplyQueryAttributes pops that tuple into
 * _parameter, and Initialize then builds the screen's model through SetDisclaimerModel. _parameter
 * must be set before Initialize runs, because a missing type makes SetDisclaimerModel throw. For
 * the Terms screen, CloseCommand records acceptance in the session and the persisted user
 * settings, then goes to the route carried in the tuple. DeclineCommand clears the ticket list,
 * logs out and returns to Login.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Exceptions;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class DisclaimerViewModel : ViewModelBase, IQueryAttributable
    {
        public DisclaimerViewModel(IAssetManager assetManager)
        {
            _assetManager = assetManager;
        }

        #region Public Properties 
        /// <summary>
        /// Falls back to None when no tuple was received, and SetDisclaimerModel rejects None by
        /// throwing.
        /// </summary>
        public DisclaimerType DisclaimerType => _parameter?.Item1 ?? DisclaimerType.None;

        public bool ContentLoading
        {
            get => _contentLoading;
            set => SetProperty(ref _contentLoading, value);
        }

        public DisclaimerModel Model
        {
            get => _model;
            set => SetProperty(ref _model, value);
        }

        /// <summary>
        /// The logout step runs without the main loading indicator, and navigation to Login is
        /// chained with Then so it follows that step.
        /// </summary>
        public async Task DeclineCommand()
        {
            await DoWorkAsync().Do(() =>
            {
                ClearTicketListAndLogout();
            }).SuppressMainLoading()
            .Then(async () =>
            {
                await Shell.Current.GoToAsync("Login");
            }).Execute();
        }

        /// <summary>
        /// Created on first access and cached in _closeCommand, so every binding gets the same
        /// command instance.
        /// </summary>
        public IAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(async () =>
        {
            await DoWorkAsync().Do(() =>
            {
                /* 
                 * Update user settings and persist (remove terms acceptance prompt). 
                 */
                if (DisclaimerType == DisclaimerType.Terms)
                {
                    // Builds a new settings object that copies the current values with
                    // HasShownTerms set to true; ShiftModeEnabled is taken from AppSession itself
                    // rather than from the stored settings.
                    var settings = new UserSettings
                    {
                        UserId = AppSession.UserSettings.UserId,
                        EnabledNavigationMenuItems = AppSession.UserSettings.EnabledNavigationMenuItems,
                        PreferredHomeItem = AppSession.UserSettings.PreferredHomeItem,
                        DefaultStores = AppSession.UserSettings.DefaultStores,
                        HasShownTerms = true,
                        EnableTicketList = AppSession.UserSettings.EnableTicketList,
                        SsoToken = AppSession.UserSettings.SsoToken,
                        ShiftModeEnabled = AppSession.ShiftModeEnabled,
                        IsAdmin = AppSession.UserSettings.IsAdmin
                    };

                    AppSession.UserSettings = settings;
                    // Persisted under the user's id, so the stored value for that user is replaced
                    // by the accepted-terms settings.
                    Persister.SetValue(settings.UserId, settings);
                }
            }).Then(async () =>
            {
                // Navigates to the route held in the tuple's second item, which is null when no
                // tuple was received.
                await Shell.Current.GoToAsync(_parameter?.Item2);
            }).Execute();
        }));

        public bool DeclineVisible
        {
            get => _declineVisible;
            set => SetProperty(ref _declineVisible, value);
        }
        #endregion

        #region Async Lifecycle Methods
        public override async Task Initialize()
        {
            await base.Initialize();

            // SetDisclaimerModel assigns Model inside the work step; Model is raised again once
            // that step has run.
            await DoWorkAsync().Do(SetDisclaimerModel)
                .Then(() =>
                {
                    RaisePropertyChanged("Model");
                }).Execute();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fills a new model from DisclaimerType. Only Privacy, TermsAndPrivacy and Terms get a
        /// Url, only Contact gets a button, and only Terms changes the close text and shows
        /// Decline.
        /// </summary>
        private void SetDisclaimerModel()
        {
            var model = new DisclaimerModel();

            var appSettings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();
            var apiUrl = appSettings.ApiSettings.ApiUrl;
            // In the Beta environment, the configured API URL is replaced by a fixed host chosen
            // by IsAustralia.
            if (appSettings.Environment == ApplicationEnvironment.Beta)
            {
                apiUrl = IsAustralia ? "https://dev.nonprod.payportal-au.example/" : "https://test.www.payportal.example/";
            }
            // The {0} placeholder receives the page name; for example, Privacy yields apiUrl +
            // "ver2/etc/getprivacy?isPreview=true&language=en".
            var baseUrl = apiUrl + "ver2/etc/{0}?isPreview=true&language=en";

            switch (DisclaimerType)
            {
                case DisclaimerType.Contact:
                    model.Icon = "\uf1fa";
                    model.HeaderText = "Contact Us";
                    model.ShowButton = true;
                    model.ButtonText = "Contact Us";
                    // The button opens the device dialer through Launcher with a fixed telephone
                    // URI.
                    model.ButtonCommand = new SyncCommand(() => Launcher.OpenAsync(new Uri("tel: 15555550100")));
                    model.MainText = _assetManager.ReadAllText("ContactStatement.txt");
                    break;
                case DisclaimerType.Privacy:
                    model.Icon = "\uf3ed";
                    model.HeaderText = "Privacy Statement";
                    model.MainText = _assetManager.ReadAllText("PrivacyStatement.txt");
                    model.Url = string.Format(baseUrl, "getprivacy");
                    break;
                case DisclaimerType.TermsAndPrivacy:
                    model.Icon = "\uf15c";
                    model.HeaderText = "Terms and Conditions";
                    model.MainText = _assetManager.ReadAllText("TermsAndConditions.txt");
                    model.Url = string.Format(baseUrl, "getterms");
                    break;
                case DisclaimerType.Terms:
                    model.Icon = "\uf15c";
                    model.HeaderText = "Terms and Conditions";
                    model.MainText = _assetManager.ReadAllText("TermsAndConditions.txt");
                    model.Url = string.Format(baseUrl, "getterms");
                    model.CloseButtonText = "Accept";
                    // DeclineVisible is set only here, and no other case resets it to false.
                    DeclineVisible = true;
                    break;
                case DisclaimerType.License:
                   model.Icon = "\uf573";
                   model.HeaderText = "Licensing";
                   model.MainText = _assetManager.ReadAllText("Licensing.txt");
                    break;
                case DisclaimerType.OfflineTerms:
                    model.Icon = "\uf15c";
                    model.HeaderText = "Offline Terms and Conditions";
                    model.MainText = _assetManager.ReadAllText("OfflineTerms.txt");
                    break;
                // None and any unlisted value throw before Model is assigned, so the previous
                // model stays in place.
                case DisclaimerType.None:
                default:
                    throw new MvvmSetupException("The DisclaimerType was not set on the QueryString.");
            }

            Model = model;
        }
        #endregion

        #region Implmentation of IQueryAttributable
        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null || !query.ContainsKey("key"))
            {
                return;
            }

            // If the popped object is missing or is not the expected tuple type, the earlier
            // _parameter is kept.
            _parameter = NavContext.Pop(query["key"], true) as Tuple<DisclaimerType, string> ?? _parameter;
        }
        #endregion

        #region Private Variables
        private readonly IAssetManager _assetManager;
        private DisclaimerModel _model;
        private IAsyncCommand _closeCommand;
        private bool _declineVisible;
        private bool _contentLoading;
        private Tuple<DisclaimerType, string> _parameter;
        #endregion
    }
}
