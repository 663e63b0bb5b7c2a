using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Sizes.xaml")]
    public partial class Sizes : Xamarin.Forms.ResourceDictionary
    {
        public Sizes() => InitializeComponent();
    }
}
