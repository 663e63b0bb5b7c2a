/*
 * Describes one app bar button for binding: its text, command, visibility, enabled state and text
 * color. Only the text raises change notifications, and the color defaults to an application
 * resource.
 */
using System.Windows.Input;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Helpers
{
    public class AppBarButtonOption : Notifier, IAppBarButtonOption
    {
        private string _buttonText;

        public string ButtonText
        {
            get => _buttonText;
            set => SetProperty(ref _buttonText, value);
        }

        public ICommand ButtonCommand { get; set; }

        public bool ButtonVisible { get; set; } = true;

        public bool ButtonEnabled { get; set; } = true;

        /// <summary>
        /// This is read each time an option is constructed, so Application.Current must already
        /// hold a PrimaryBlueColor resource.
        /// </summary>
        public Color TextColor { get; set; } = (Color) Application.Current.Resources["PrimaryBlueColor"];
    }
}
