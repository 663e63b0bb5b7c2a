/*
 * Subclass of Telerik's RadListView that adds no members or behavior.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using Telerik.XamarinForms.DataControls;

    public class ReorderListView : RadListView
    {
        public ReorderListView()
        {
        }
    }
}
