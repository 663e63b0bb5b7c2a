/*
 * Xamarin.Forms page, compiled from XAML, whose base class is parameterized with
 * AcknowledgementViewModel.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Acknowledgement : BaseContentPage<AcknowledgementViewModel>
	{
		public Acknowledgement()
		{
			// Builds the XAML-declared controls, which must exist before any named element is
			// used.
			InitializeComponent();
		}
	}
}
