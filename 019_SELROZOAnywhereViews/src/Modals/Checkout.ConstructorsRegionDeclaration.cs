using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Common.Services;
using SELROZO.Anywhere.Common.Values;
using SELROZO.Anywhere.Services;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
	public partial class Checkout : BaseContentPage<CheckoutViewModel>
	{
		#region Constructors, Destructors

		#endregion Constructors, Destructors
	}
}
