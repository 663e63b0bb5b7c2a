/*
 * Shows the transaction history page, putting a selection view in front of each row of
 * TransactionItems and setting SyncButton back to enabled whenever it becomes disabled.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TransactionHistory : BaseContentPage<TransactionHistoryViewModel>
	{
		public TransactionHistory()
		{
			InitializeComponent();

			// The template from the XAML is read before it is replaced, so each new row is built
			// from it; its root must be a StackLayout or the cast fails.
			var rowTemplate = BindableLayout.GetItemTemplate(TransactionItems);
			var selectionTemplate = CreateTransactionItemSelectionTemplate();
			BindableLayout.SetItemTemplate(TransactionItems, new DataTemplate(() =>
			{
				var row = (StackLayout)rowTemplate.CreateContent();
				row.Children.Insert(0, (View)selectionTemplate.CreateContent());
				return row;
			}));
		}

        protected override void OnAppearing()
        {
            // Removing before adding keeps repeated appearances from attaching the handler more
            // than once.
            SyncButton.PropertyChanged -= SyncButton_PropertyChanged;
            SyncButton.PropertyChanged += SyncButton_PropertyChanged;
            base.OnAppearing();
        }

        private void SyncButton_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Button.IsEnabled))
            {
                var b = sender as Button;
                if (b?.IsEnabled == false)
                {
                    // Setting the property fires this handler again, but IsEnabled is then true,
                    // so it does not repeat.
                    b.IsEnabled = true;
                }
            }
        }
    }
}
