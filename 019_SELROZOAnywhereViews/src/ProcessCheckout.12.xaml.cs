using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
	public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
	{
	}
}
