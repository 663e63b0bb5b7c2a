/*
 * Constructs the XAML-compiled MainView content view; its constructor only loads the view's
 * layout.
 */
using SELROZO.Anywhere.Core.Enums;
using SELROZO.Anywhere.Models.API;
using Telerik.XamarinForms.Input;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView : ContentView {
        public MainView() {
            // Loads the compiled XAML layout; elements named in the XAML stay null until this call
            // returns.
            InitializeComponent();
        }
    }
}
