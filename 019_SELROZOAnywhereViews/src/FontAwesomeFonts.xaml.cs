/*
 * Code-behind that loads a XAML resource dictionary when constructed.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class FontAwesomeFonts : ResourceDictionary
    {
        public FontAwesomeFonts()
        {
            // Fills this dictionary with the entries declared in the paired XAML.
            InitializeComponent();
        }
    }
}
