using System.Windows.Input;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// A checkbox entry whose background color follows its checked state. Tapping runs a command
    /// that flips that state.
    /// </summary>
    public class MultiCheckboxItem : Notifier
    {
        private bool _isChecked;

        public string Name { get; set; }

        public bool IsChecked
        {
            get => _isChecked;

            set
            {
                SetProperty(ref _isChecked, value);
                // ItemBackgroundColor is computed from IsChecked and has no setter, so without
                // this extra notification a bound view would keep showing the old color.
                RaisePropertyChanged(() => ItemBackgroundColor);
            }
        }

        /// <summary>
        /// A new command is built on every read. Each run simply inverts IsChecked, which goes
        /// through the setter above.
        /// </summary>
        public ICommand CheckChangedCommand => new SyncCommand(() => { IsChecked = !IsChecked; });

        public Color ItemBackgroundColor => IsChecked ? Color.FromHex("#DCDCDC") : Color.Transparent;
    }
}
