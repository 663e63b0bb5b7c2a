/*
 * Content for a disclaimer display: icon, header, body text, an optional button with its text and
 * command, a URL, and a close label that defaults to "Close".
 */
using System.Windows.Input;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class DisclaimerModel : Notifier
    {
        public string Icon { get; set; }
        public string HeaderText { get; set; }
        public string MainText { get; set; }
        public bool ShowButton { get; set; }

        public string CloseButtonText { get; set; } = "Close";

        public string ButtonText { get; set; }

        public ICommand ButtonCommand { get; set; }

        public string Url { get; set; }
    }
}
