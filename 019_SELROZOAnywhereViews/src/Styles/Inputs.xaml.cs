/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
using SELROZO.Anywhere.Views.Styles;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SELROZO.Anywhere.Views.Styles
{
	public partial class Inputs : ResourceDictionary
	{
		public Inputs()
		{
			// Loads the XAML entries; skipping it leaves the dictionary empty.
			InitializeComponent();
		}
	}
}
