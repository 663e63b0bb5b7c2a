/*
 * Contract for an app bar button: settable text and command, with read-only visibility, enabled
 * state and text color.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IAppBarButtonOption
    {
        string ButtonText { get; set; }

        ICommand ButtonCommand { get; set; }

        bool ButtonVisible { get; }

        bool ButtonEnabled { get; }

        Color TextColor { get; }
    }
}
