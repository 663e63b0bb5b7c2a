// Stand-in for Xamarin.CommunityToolkit (not served by any registry here): a popup is a plain Xamarin.Forms view.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public class Popup : ContentView
    {
    }
}
