// Stand-in for 010's DialogService (Android AlertDialogs and Toasts): the dialogs open on the current page through
// Page.DisplayAlert and DisplayActionSheet, which the host's text driver shows and answers; toasts are printed.
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Host.Services
{
    public class DialogService : IDialogService
    {
        #region Confirm Dialogs
        public void Confirm(string message, Action<bool> answer, string title = null, string okButton = "OK", string cancelButton = "Cancel")
        {
            Show(async page => answer?.Invoke(await page.DisplayAlert(title, message, okButton, cancelButton)));
        }

        public Task<bool> ConfirmAsync(string message, string title = "", string okButton = "OK", string cancelButton = "Cancel")
        {
            var tcs = new TaskCompletionSource<bool>();
            Confirm(message, tcs.SetResult, title, okButton, cancelButton);
            return tcs.Task;
        }
        #endregion

        #region Alerts

        public void Alert(string message, Func<Task> done = null, string title = "", string okButton = "OK")
        {
            Show(async page =>
            {
                await page.DisplayAlert(title, message, okButton);
                done?.Invoke();
            });
        }

        public Task AlertAsync(string message, string title = "", string okButton = "OK")
        {
            var tcs = new TaskCompletionSource<object>();
            Alert(message, async () => tcs.SetResult(null), title, okButton);
            return tcs.Task;
        }
        #endregion

        #region Action Sheets
        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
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
            Device.BeginInvokeOnMainThread(() =>
            {
                var options = toastOptions ?? new ToastOptions(ToastType.Info);
                Console.WriteLine($"~ toast ({options.ToastType}): {message}");
            });
        }

        public Task SendToastAsync(string message, IToastOptions toastOptions)
        {
            return Task.Run(() => SendToast(message, toastOptions));
        }
        #endregion

        // Opens the dialog on the main thread, on the current page; with no page there is nothing to open it on.
        private void Show(Func<Page, Task> open)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var page = Xamarin.Forms.Application.Current?.MainPage == null ? null : GetCurrentPage();
                if (page == null) return;
                await open(page);
            });
        }

        private Page GetCurrentPage()
        {
            var page = (Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Count > 0
                ? Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()
                : Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault()) ?? Xamarin.Forms.Application.Current.MainPage;

            return page;
        }
    }
}
