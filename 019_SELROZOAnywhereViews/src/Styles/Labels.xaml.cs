/*
 * Code-behind that fills a ResourceDictionary from its paired XAML markup.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Styles
{
    public partial class Labels : ResourceDictionary
    {
        public Labels()
        {
            // Loads the entries declared in the XAML into this dictionary.
            InitializeComponent();
        }
    }
}
