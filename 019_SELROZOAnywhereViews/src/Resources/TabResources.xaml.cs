/*
 * Backs a XAML resource dictionary whose entries are loaded at construction.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Resources
{
    public partial class TabResources : ResourceDictionary
    {
        public TabResources()
        {
            // Without this call, the entries declared in the paired XAML are never added.
            InitializeComponent();
        }
    }
}
