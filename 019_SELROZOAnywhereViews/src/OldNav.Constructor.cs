/*
 * Gives the OldNav content view a constructor that builds its controls from the compiled XAML
 * markup.
 */
using SELROZO.Anywhere.Views;
namespace SELROZO.Anywhere.Views {
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("OldNav.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class OldNav : global::Xamarin.Forms.ContentView {
        
        public OldNav() {
            // Creates the XAML-declared children; until it runs, the view is empty.
            this.InitializeComponent();
        }
    }
}
