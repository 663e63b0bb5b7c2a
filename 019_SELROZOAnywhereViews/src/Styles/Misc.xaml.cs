/*
 * Backs a XAML resource dictionary, whose entries InitializeComponent loads when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Styles
{
    public partial class Misc : ResourceDictionary
    {
        public Misc()
        {
            InitializeComponent();
        }
    }
}
