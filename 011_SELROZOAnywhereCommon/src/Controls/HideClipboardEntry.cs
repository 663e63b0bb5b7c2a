/*
 * Subclass of Telerik's RadEntry that adds no members or behavior.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using Telerik.XamarinForms.Input;

    public class HideClipboardEntry : RadEntry
    {
        public HideClipboardEntry()
        {
        }
    }
}
