/*
 * One receipt row for a Xamarin.Forms view: settable text, whether it is an entry, validity,
 * visibility and enablement, an input mask, an icon, watermark and button text, a command that
 * receives the row itself, a text transform and a settable layout state.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public interface IReceiptItem
    {
        string Text { get; set; }

        bool IsEntry { get; }
        bool IsValid { get; }
        bool IsVisible { get; }
        EntryMask Mask { get; }
        bool IsEnabled { get; }
        string Icon { get; }
        string WatermarkText { get; }
        string ButtonText { get; }
        IAsyncCommand<IReceiptItem> Command { get; }
        TextTransform TextTransform { get; }
        LayoutState LayoutState { get; set; }
    }
}
