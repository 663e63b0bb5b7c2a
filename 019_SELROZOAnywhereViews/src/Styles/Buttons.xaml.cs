/*
 * Xamarin.Forms resource dictionary whose constructor loads entries from its paired XAML.
 */
namespace SELROZO.Anywhere.Views.Styles
{
    public partial class Buttons : global::Xamarin.Forms.ResourceDictionary
    {
        public Buttons()
        {
            // Without this call the dictionary holds none of the XAML-defined entries.
            InitializeComponent();
        }
    }
}
