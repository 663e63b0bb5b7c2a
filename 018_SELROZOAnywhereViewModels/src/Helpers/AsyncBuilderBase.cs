/*
 * The shared base for the async builders: it holds the view model, plus a logger and the app
 * session taken from the TinyIoC container. It turns exceptions into logged errors and user
 * alerts, with HandleException picking the message by exception type. SetLoading drives the view
 * model's busy text and flag. The authentication branch also clears the session token and, once
 * the alert is dismissed, logs the user out.
 */
using System;
using System.Collections.Generic;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using TinyIoC;
using Dravilio.Logging.Common.Interfaces;
using TinyMessenger;
using SELROZO.Anywhere.Common.Messages;

namespace SELROZO.Anywhere.ViewModels.Helpers
{
    public abstract class AsyncBuilderBase
    {
        const string CommunicationFailureExceptionMessage =
            "You seem to have lost your internet connection.  Once you are back online, please try again.";

        const string TimeoutExceptionMessage = "The connection has timed out.  Please try again.";
        const string NotAuthenticatedExceptionMessage = "Session timed out, you are being redirected to log in again.";
        const string DefaultExceptionMessage = "There has been a system error. Please try again.";

        private readonly IDialogService _dialogService;
        private readonly IAppSession _appSession;

        public IAppSession AppSession => _appSession;

        protected AsyncBuilderBase(ViewModelBase vm, IDialogService dialogService)
        {
            // A null view model fails construction. The logger is resolved with the concrete
            // builder type passed as its type parameter.
            ViewModel = vm ?? throw new ArgumentNullException(nameof(vm));

            Log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads
            {
                {"type", GetType()}
            });
            _dialogService = dialogService;
            _appSession = TinyIoCContainer.Current.Resolve<IAppSession>();
        }

        protected IYuleLog Log { get; }
        protected ViewModelBase ViewModel { get; }

        /// <summary>
        /// Every branch logs first. Communication failures and other exceptions show an alert
        /// unless suppressDialog is set, and rethrow when rethrowException is set. Authentication
        /// failures ignore both flags and never rethrow.
        /// </summary>
        protected void HandleException(Exception ex, Dictionary<string, string> props, bool rethrowException,
            bool suppressDialog)
        {
            switch (ex)
            {
                case CommunicationFailureException e:
                    TrackError(e, props);
                    if (!suppressDialog)
                    {
                        // A TimeoutException wrapped inside the communication failure picks the
                        // timeout message instead of the lost-connection one.
                        if (e.InnerException is TimeoutException)
                            _dialogService.Alert(TimeoutExceptionMessage);
                        else
                            _dialogService.Alert(CommunicationFailureExceptionMessage);
                    }

                    if (rethrowException) throw ex;
                    break;
                case NotAuthenticatedException e:
                    TrackError(e, props);

                    // Only a failure that arrives while a token exists shows the alert. Clearing
                    // the token first means later failures skip both the alert and the repeated
                    // logout.
                    if (AppSession.SessionToken != null)
                    {
                        AppSession.SessionToken = null;

                        // After the alert is dismissed, the ticket list is cleared and the user
                        // logged out. A logout failure is logged, and LogoutMessage is published
                        // in either case when a messenger hub is registered.
                        _dialogService.Alert(NotAuthenticatedExceptionMessage, async () =>
                        {
                            try
                            {
                                ViewModel.ClearTicketListAndLogout();
                            }
                            catch (Exception logoutException)
                            {
                                TrackError(logoutException, props);
                            }
                            finally
                            {
                                if (TinyIoCContainer.Current.TryResolve(out ITinyMessengerHub messenger))
                                {
                                    messenger.Publish(new LogoutMessage(this));
                                }
                            }
                        });
                    }
                    break;
                default:
                    TrackError(ex, props);

                    if (!suppressDialog) _dialogService.Alert(DefaultExceptionMessage);

                    if (rethrowException) throw ex;
                    break;
            }
        }

        protected void SetLoading(bool loading, string loadingText)
        {
            if (ViewModel == null) return;

            // The text is set before the flag, so the new message is already in place when IsBusy
            // changes.
            ViewModel.MainBusyText = loadingText;
            ViewModel.IsBusy = loading;
        }

        private void TrackError(Exception ex, Dictionary<string, string> props)
        {
            Log.Error(() => "AsyncBuilder", ex, props);
        }
    }
}
