/*
 * Page for MealPaymentViewModel that, once its markup loads, sets the student row template, the
 * busy view and, on iOS, sentence capitalization in the search bar.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
	public partial class MealPayments : BaseContentPage<MealPaymentViewModel>
	{
		public MealPayments()
		{
			// Must come first: the named controls used below are set by it.
			InitializeComponent();
			StudentList.ItemTemplate = new Xamarin.Forms.DataTemplate(() => new StudentItemTemplate { parentValues = new object[] { StudentList, this } }.LoadDataTemplate());
			LoadingIndicator.BusyContentTemplate = CreateBusyIndicatorTemplate();

			if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
			{
				searchBar.Keyboard = Xamarin.Forms.Keyboard.Create(Xamarin.Forms.KeyboardFlags.CapitalizeSentence);
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
		}
	}
}
