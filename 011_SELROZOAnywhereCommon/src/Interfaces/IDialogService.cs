using System;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Common.Interfaces
{
    /// <summary>
    /// The platform's dialogs: alerts, confirmations, inputs, action sheets and toasts.
    /// </summary>
    public interface IDialogService
    {
        void Confirm(string message, Action okClicked, string title = null, string okButton = "OK", string cancelButton = "Cancel");

        void Confirm(string message, Action<bool> answer, string title = null, string okButton = "OK", string cancelButton = "Cancel");

        Task<bool> ConfirmAsync(string message, string title = "", string okButton = "OK", string cancelButton = "Cancel");

        void ConfirmThreeButtons(string message, Action<ConfirmThreeButtonsResponse> answer, string title = null, string positive = "Yes", string negative = "No", string neutral = "Maybe");

        Task<ConfirmThreeButtonsResponse> ConfirmThreeButtonsAsync(string message, string title = null, string positive = "Yes", string negative = "No", string neutral = "Maybe");

        void Alert(string message, Func<Task> done = null, string title = "", string okButton = "OK");

        Task AlertAsync(string message, string title = "", string okButton = "OK");

        void Input(string message, Action<string> okClicked, string placeholder = null, string title = null, string okButton = "OK", string cancelButton = "Cancel", string initialText = null);

        void Input(string message, Action<bool, string> answer, string hint = null, string title = null, string okButton = "OK", string cancelButton = "Cancel", string initialText = null);

        Task<InputResponse> InputAsync(string message, string placeholder = null, string title = null, string okButton = "OK", string cancelButton = "Cancel", string initialText = null);

        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);

        void SendToast(string message, IToastOptions toastOptions);

        Task SendToastAsync(string message, IToastOptions toastOptions);
    }
}
