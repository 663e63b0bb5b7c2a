/*
 * Shows Android alert, confirm, input, action-sheet and toast UI behind the shared IDialogService
 * contract. Each callback-style method posts its work to the application's main synchronization
 * context and builds an AlertDialog from the stored context. The matching Async method wraps that
 * method with a TaskCompletionSource that the dialog's button handler completes. Action sheets are
 * delegated to the topmost Xamarin.Forms page. Toasts are drawn on the activity's UI thread and
 * share one static Toast across all instances.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Static, so every DialogService instance shares it; each new toast cancels the one held
        /// here before replacing it.
        /// </summary>
        private static Toast _instance;
        /// <summary>
        /// Used to build every dialog and toast; when it is null, each dialog method returns
        /// without showing anything and never calls its callback.
        /// </summary>
        protected Context CurrentActivity;

        public DialogService(Context applicationContext)
        {
            CurrentActivity = applicationContext;
        }

        #region Confirm Dialogs
        /// <summary>
        /// Only an OK press reaches okClicked; Cancel is mapped to false and dropped by the wrapper
        /// below.
        /// </summary>
        public void Confirm(string message, Action okClicked, string title = null, string okButton = "OK", string cancelButton = "Cancel")
        {
            Confirm(message, confirmed =>
            {
                if (confirmed) okClicked.Invoke();
            }, title, okButton, cancelButton);
        }

        public void Confirm(string message, Action<bool> answer, string title = null, string okButton = "OK", string cancelButton = "Cancel")
        {
            // Posting to the main synchronization context lets callers on any thread show a
            // dialog, because AlertDialog must be built and shown on the UI thread.
            Application.SynchronizationContext.Post(_ =>
            {
                if (CurrentActivity == null) return;

                var builder = new AlertDialog.Builder(CurrentActivity);
                // SetCancelable(false) blocks dismissal by back press or outside tap, so the
                // dialog can only close through one of its buttons and report an answer.
                builder.SetMessage(message).SetTitle(title).SetCancelable(false)
                            .SetPositiveButton(okButton, (sender, args) => answer?.Invoke(true))
                            .SetNegativeButton(cancelButton, (sender, args) => answer?.Invoke(false));

                builder.Show();
            }, null);
        }

        public Task<bool> ConfirmAsync(string message, string title = "", string okButton = "OK", string cancelButton = "Cancel")
        {
            var tcs = new TaskCompletionSource<bool>();
            // tcs.SetResult is the answer callback, so the task completes with true or false on
            // the first button press. If CurrentActivity is null, no dialog appears and the task
            // never completes.
            Confirm(message, tcs.SetResult, title, okButton, cancelButton);
            return tcs.Task;
        }

        public void ConfirmThreeButtons(string message, Action<ConfirmThreeButtonsResponse> answer, string title = null, string positive = "Yes", string negative = "No", string neutral = "Maybe")
        {
            Application.SynchronizationContext.Post(_ =>
            {
                if (CurrentActivity == null) return;

                var builder = new AlertDialog.Builder(CurrentActivity);
                // Buttons map positive to Success, negative to Failure and neutral to Retry.
                builder.SetMessage(message).SetTitle(title).SetCancelable(false)
                            .SetPositiveButton(positive, (sender, args) => answer?.Invoke(ConfirmThreeButtonsResponse.Success))
                            .SetNegativeButton(negative, (sender, args) => answer?.Invoke(ConfirmThreeButtonsResponse.Failure))
                            .SetNeutralButton(neutral, (sender, args) => answer?.Invoke(ConfirmThreeButtonsResponse.Retry));
                builder.Show();
            }, null);
        }

        public Task<ConfirmThreeButtonsResponse> ConfirmThreeButtonsAsync(string message, string title = null, string positive = "Yes", string negative = "No", string neutral = "Maybe")
        {
            var tcs = new TaskCompletionSource<ConfirmThreeButtonsResponse>();
            ConfirmThreeButtons(message, tcs.SetResult, title, positive, negative, neutral);
            return tcs.Task;
        }
        #endregion

        #region Alerts

        /// <summary>
        /// The task returned by done is not awaited by the click handler, so the dialog closes
        /// without waiting for it.
        /// </summary>
        public void Alert(string message, Func<Task> done = null, string title = "", string okButton = "OK")
        {
            Application.SynchronizationContext.Post(_ =>
            {
                if (CurrentActivity == null) return;
                var builder = new AlertDialog.Builder(CurrentActivity);
                builder.SetMessage(message).SetCancelable(false).SetTitle(title)
                            .SetPositiveButton(okButton, (sender, args) => done?.Invoke());
                builder.Show();
            }, null);
        }

        public Task AlertAsync(string message, string title = "", string okButton = "OK")
        {
            var tcs = new TaskCompletionSource<object>();
            // The async lambda completes tcs synchronously when OK is pressed, so the returned
            // task finishes at the moment the dialog is acknowledged.
            Alert(message, async () => tcs.SetResult(null), title, okButton);
            return tcs.Task;
        }
        #endregion

        #region Input
        public void Input(string message, Action<string> okClicked, string placeholder = null, string title = null, string okButton = "OK", string cancelButton = "Cancel", string initialText = null)
        {
            Input(message, (ok, text) =>
            {
                // The placeholder argument becomes the EditText hint in the overload below, and a
                // Cancel press never reaches okClicked.
                if (ok) okClicked.Invoke(text);
            }, placeholder, title, okButton, cancelButton, initialText);
        }

        public void Input(string message, Action<bool, string> answer, string hint = null, string title = null, string okButton = "OK", string cancelButton = "Cancel", string initialText = null)
        {
            Application.SynchronizationContext.Post(_ =>
            {
                if (CurrentActivity == null) return;

                var input = new EditText(CurrentActivity) { Hint = hint, Text = initialText };
                // A length filter caps what the user can type into the field at 4 characters.
                int maxLength = 4;
                global::Android.Text.InputFilterLengthFilter inputFilterLengthFilter = new global::Android.Text.InputFilterLengthFilter(maxLength);
                input.SetFilters(new global::Android.Text.IInputFilter[] { inputFilterLengthFilter });        

                // Both buttons pass the current field text, and the bool tells OK (true) from
                // Cancel (false).
                new AlertDialog.Builder(CurrentActivity)
                    .SetMessage(message)
                    .SetTitle(title)
                    .SetCancelable(false)
                    .SetView(input)
                    .SetPositiveButton(okButton, (sender, args) => answer?.Invoke(true, input.Text))
                    .SetNegativeButton(cancelButton, (sender, args) => answer?.Invoke(false, input.Text))
                    .Show();
            }, null);
        }

        public Task<InputResponse> InputAsync(string message, string placeholder = null, string title = null, string okButton = "OK", string cancelButton = "Cancel", string initialText = null)
        {
            var tcs = new TaskCompletionSource<InputResponse>();
            // The InputResponse carries the same pair: Ok reports which button was pressed, and
            // Text holds the field contents either way.
            Input(message, (ok, text) => tcs.SetResult(new InputResponse { Ok = ok, Text = text }), placeholder, title, okButton, cancelButton, initialText);
            return tcs.Task;
        }
        #endregion

        #region Action Sheets
        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            // Rejects a null array or one where every entry is null before any UI is touched; a
            // single non-null entry is enough.
            if (buttons == null || buttons.All(b => b == null))
            {
                throw new ArgumentException("At least one button needs to be supplied", nameof(buttons));
            }

            return GetCurrentPage().DisplayActionSheet(title, cancel, destruction, buttons);
        }

        #endregion

        #region Toasts
        public void SendToast(string message, IToastOptions toastOptions)
        {
            // Toasts are shown only when the stored context is an Activity; any other context
            // returns silently.
            if (CurrentActivity is not Activity activity) return;

            activity.RunOnUiThread(() =>
            {
                // When toastOptions is null, the toast falls back to an Info toast with default
                // settings.
                var options = toastOptions ?? new ToastOptions(ToastType.Info);    
                
                // A Duration of 2000 or less gives Short, and anything above gives Long. For
                // example, 1500 gives Short and 3500 gives Long.
                var toastLength = options.Duration <= 2000d ? ToastLength.Short : ToastLength.Long;

                // Cancel and prevent memory leaks, only one toast shows at a time(prevents overlapping)
                _instance?.Cancel();
                _instance = Toast.MakeText(CurrentActivity, message, toastLength);

                var view = _instance.View;
                // A Bottom margin that rounds to 0 is replaced by an offset of 10. For example, a
                // margin of 0 gives y = 10, and 24.6 gives y = 25.
                var y = Convert.ToInt32(options.Margin.Bottom) != 0 ? Convert.ToInt32(options.Margin.Bottom) : 10;

                switch (options.Position)
                {
                    case ToastPosition.Bottom:
                        _instance.SetGravity(global::Android.Views.GravityFlags.Bottom | global::Android.Views.GravityFlags.CenterHorizontal, 0, y);
                        break;
                    case ToastPosition.Top:
                        // The top offset uses Margin.Top as is, with no fallback when it is 0.
                        _instance.SetGravity(global::Android.Views.GravityFlags.Top | global::Android.Views.GravityFlags.CenterHorizontal, 0, Convert.ToInt32(options.Margin.Top));
                        break;
                    case ToastPosition.Center:
                        // Center placement ignores both margins.
                        _instance.SetGravity(global::Android.Views.GravityFlags.Center, 0, 0);
                        break;
                }

                // Error and Warning each get their own tint, and every other type, Info included,
                // gets the third colour.
                switch (options.ToastType)
                {
                    case ToastType.Error:
                        // View may be null, in which case the null-conditional skips tinting and
                        // text colouring but the toast still shows.
                        view?.Background.SetColorFilter(Color.FromHex("#9f333c").ToAndroid(), global::Android.Graphics.PorterDuff.Mode.SrcIn);
                        break;
                    case ToastType.Warning:
                        view?.Background.SetColorFilter(Color.FromHex("#faaa1d").ToAndroid(), global::Android.Graphics.PorterDuff.Mode.SrcIn);
                        break;
                    default:
                        view?.Background.SetColorFilter(Color.FromHex("#34C759").ToAndroid(), global::Android.Graphics.PorterDuff.Mode.SrcIn);
                        break;
                }

                var messageView = (TextView)view?.FindViewById(global::Android.Resource.Id.Message);
                messageView?.SetTextColor(Color.White.ToAndroid());

                _instance.Show();
            });
        }

        public Task SendToastAsync(string message, IToastOptions toastOptions)
        {
            // The returned task finishes once the toast is posted, not when it appears or
            // disappears.
            return Task.Run(() =>
            {
                Application.SynchronizationContext.Post(_ =>
                {
                    SendToast(message, toastOptions);
                }, null);
            });
        }
        #endregion
        private Page GetCurrentPage()
        {
            // Picks the top modal page when any modal is open, otherwise the top of the navigation
            // stack, and falls back to MainPage when that stack is empty.
            var page = (Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Count > 0
                ? Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()
                : Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault()) ?? Xamarin.Forms.Application.Current.MainPage;
            
            return page;
        }
    }
}
