/*
 * Code-behind for a Xamarin.Forms view whose layout comes from its paired XAML.
 */
using SELROZO.Anywhere.Common.Helpers;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ReaderStatusView : ContentView
    {
        public ReaderStatusView()
        {
			// Builds the XAML-declared controls; named elements are unset before this runs.
			InitializeComponent();
		}
	}
}
