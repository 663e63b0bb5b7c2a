/*
 * Dialog contract offering both callback and awaitable forms. Confirm reports the choice through
 * its answer callback, while ConfirmAsync returns it. Alert takes an optional done callback, while
 * AlertAsync is awaited.
 */
using System;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Common.Interfaces
{
    /// <summary>
    /// The platform's dialogs: alerts, confirmations, action sheets and toasts.
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// The default title here is null, whereas ConfirmAsync defaults its title to an empty
        /// string.
        /// </summary>
        void Confirm(string message, Action<bool> answer, string title = null, string okButton = "OK", string cancelButton = "Cancel");

        Task<bool> ConfirmAsync(string message, string title = "", string okButton = "OK", string cancelButton = "Cancel");

        void Alert(string message, Func<Task> done = null, string title = "", string okButton = "OK");

        Task AlertAsync(string message, string title = "", string okButton = "OK");

        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);

        void SendToast(string message, IToastOptions toastOptions);

        Task SendToastAsync(string message, IToastOptions toastOptions);
    }
}
