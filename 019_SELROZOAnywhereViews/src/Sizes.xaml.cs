/*
 * Backs a Xamarin.Forms resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Sizes : Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Loads the XAML-defined resources into this dictionary.
        /// </summary>
        public Sizes() => InitializeComponent();
    }
}
