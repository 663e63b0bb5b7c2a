/*
 * Handler signature that receives the sender and a RepeaterViewItemAddedEventArgs.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    public delegate void RepeaterViewItemAddedEventHandler(object sender, RepeaterViewItemAddedEventArgs args);
}
