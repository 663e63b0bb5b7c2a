/*
 * Resource dictionary whose entries are loaded from its XAML markup at construction.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Styles
{
    public partial class Borders : ResourceDictionary
    {
        public Borders()
        {
            InitializeComponent();
        }
    }
}
