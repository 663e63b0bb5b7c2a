using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Styles
{
    [XamlFilePath("Styles/Misc.xaml")]
    public partial class Misc : ResourceDictionary
    {
        public Misc()
        {
            InitializeComponent();
        }
    }
}
