using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Common.Templates;
using SELROZO.Anywhere.Common.Managers;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Service.Common;

namespace SELROZO.Anywhere.Views.Daily
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EODReconStep1 : BaseContentPage<EODReconStepViewModel>
	{
		#region Initializer

		public EODReconStep1 ()
		{
			// The InitializeComponent () method that you will find in all pages, is what will subscribe
			// the defined events in the XAML, to the corresponding events of the class. It will also 
			// set the fields that were declared, to their corresponding items on the XAML.
			InitializeComponent ();
		}

		#endregion Initializer
	}
}
