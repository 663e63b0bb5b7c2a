/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FontStyles : ResourceDictionary
    {
        public FontStyles()
        {
            // Fills the dictionary with the entries declared in the paired XAML.
            InitializeComponent();
        }
    }
}
