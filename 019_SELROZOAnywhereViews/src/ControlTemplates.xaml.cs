/*
 * Loads the resources declared in the paired XAML into this dictionary, with that XAML compiled at
 * build time.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ControlTemplates : ResourceDictionary
	{
		#region Public Constructors

		public ControlTemplates ()
		{
			// Without this call the dictionary holds none of the XAML-declared resources.
			InitializeComponent ();
		}

		#endregion
	}
}
