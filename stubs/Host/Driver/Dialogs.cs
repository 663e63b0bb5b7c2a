// Stand-in for the Android alert dialogs that Xamarin.Forms opens for Page.DisplayAlert, DisplayActionSheet and
// DisplayPromptAsync, and for the browser of a web sign-in: the open dialogs wait, in order, for the text driver's
// `answer <button or text>`; `back` cancels the top one, as Android's back button does.
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Host
{
    public class Dialogs
    {
        private readonly List<Dialog> _open = new List<Dialog>();

        public Dialog Current => _open.FirstOrDefault();

        public void Open(Dialog dialog) => _open.Add(dialog);

        /// <summary>
        /// Answers the top dialog; returns an error text, or null when it was answered.
        /// </summary>
        public string Answer(string answer)
        {
            var dialog = Current;
            if (dialog == null)
            {
                return "no dialog is open";
            }

            var error = dialog.Answer(answer);
            if (error == null)
            {
                _open.Remove(dialog);
            }

            return error;
        }

        public void Cancel()
        {
            var dialog = Current;
            _open.Remove(dialog);
            dialog?.Cancel();
        }
    }

    public abstract class Dialog
    {
        public abstract IEnumerable<string> Describe();

        public abstract string Answer(string answer);

        public abstract void Cancel();

        protected static bool Is(string answer, string button) => button != null && string.Equals(answer?.Trim(), button, StringComparison.OrdinalIgnoreCase);
    }

    public class AlertDialog : Dialog
    {
        private readonly AlertArguments _arguments;

        public AlertDialog(AlertArguments arguments) => _arguments = arguments;

        public override IEnumerable<string> Describe()
        {
            yield return $"alert: {_arguments.Title}";
            yield return $"  {_arguments.Message}";
            yield return "  buttons: " + string.Join(" | ", new[] { _arguments.Accept, _arguments.Cancel }.Where(b => b != null));
        }

        public override string Answer(string answer)
        {
            if (Is(answer, _arguments.Accept))
            {
                _arguments.SetResult(true);
            }
            else if (Is(answer, _arguments.Cancel))
            {
                _arguments.SetResult(false);
            }
            else
            {
                return $"the alert has no button '{answer}'";
            }

            return null;
        }

        public override void Cancel() => _arguments.SetResult(false);
    }

    public class ActionSheetDialog : Dialog
    {
        private readonly ActionSheetArguments _arguments;

        public ActionSheetDialog(ActionSheetArguments arguments) => _arguments = arguments;

        private IEnumerable<string> Buttons => new[] { _arguments.Destruction }.Concat(_arguments.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { _arguments.Cancel }).Where(b => b != null);

        public override IEnumerable<string> Describe()
        {
            yield return $"action sheet: {_arguments.Title}";
            yield return "  buttons: " + string.Join(" | ", Buttons);
        }

        public override string Answer(string answer)
        {
            var button = Buttons.FirstOrDefault(b => Is(answer, b));
            if (button == null)
            {
                return $"the action sheet has no button '{answer}'";
            }

            _arguments.SetResult(button);
            return null;
        }

        public override void Cancel() => _arguments.SetResult(null);
    }

    public class PromptDialog : Dialog
    {
        private readonly PromptArguments _arguments;

        public PromptDialog(PromptArguments arguments) => _arguments = arguments;

        public override IEnumerable<string> Describe()
        {
            yield return $"prompt: {_arguments.Title}";
            yield return $"  {_arguments.Message}";
            yield return $"  answer <text> (or {_arguments.Accept} for '{_arguments.InitialValue}', or {_arguments.Cancel})";
        }

        public override string Answer(string answer)
        {
            if (Is(answer, _arguments.Cancel))
            {
                _arguments.SetResult(null);
            }
            else
            {
                // A text answer is passed on whole: PromptArguments.MaxLength is not applied here,
                // unlike Android's prompt, which caps the typed text at that length. A text equal
                // to the accept or cancel label cannot be given as the answer, since it is taken
                // as that button.
                _arguments.SetResult(Is(answer, _arguments.Accept) ? _arguments.InitialValue ?? string.Empty : answer);
            }

            return null;
        }

        public override void Cancel() => _arguments.SetResult(null);
    }

    public class SignInDialog : Dialog
    {
        private readonly Uri _url;
        private readonly Uri _callbackUrl;

        public SignInDialog(Uri url, Uri callbackUrl)
        {
            _url = url;
            _callbackUrl = callbackUrl;
        }

        public TaskCompletionSource<string> Result { get; } = new TaskCompletionSource<string>();

        public override IEnumerable<string> Describe()
        {
            yield return $"browser: sign in at {_url}";
            yield return $"  answer <the {_callbackUrl.Scheme}:// URL the sign-in ends on> (back cancels)";
        }

        public override string Answer(string answer)
        {
            Result.TrySetResult(answer);
            return null;
        }

        public override void Cancel() => Result.TrySetResult(null);
    }
}
