/*
 * A ShellItem subclass whose empty body adds no members or behaviour.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public class HiddenItem: ShellItem
    {
    }
}
