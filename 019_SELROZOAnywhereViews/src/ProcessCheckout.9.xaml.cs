namespace SELROZO.Anywhere.Views
{
	using SELROZO.Anywhere.Common.Pages;
	using SELROZO.Anywhere.ViewModels;

	public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
	{
	}
}
