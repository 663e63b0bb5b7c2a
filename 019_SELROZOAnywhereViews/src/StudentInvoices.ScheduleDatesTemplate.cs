/*
 * Builds the template for invoice schedule dates: each item is shown as text inside a border drawn
 * only on its right edge.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
	public partial class StudentInvoices : BaseContentPage<StudentInvoicesViewModel>
	{
		private DataTemplate CreateInvoiceScheduleDatesTemplate()
		{
			return new DataTemplate(() =>
			{
				var scheduleDatesLabel = new Label
				{
					TextColor = Color.Black,
					AutomationId = "InvoiceScheduleDates"
				};
				// Path "." binds to the item itself, so the item's string form becomes the text.
				scheduleDatesLabel.SetBinding(Label.TextProperty, new Binding("."));
				scheduleDatesLabel.Style = FindStaticStyle("GridAmountLabelStyle");

				var border = new RadBorder
				{
					BorderThickness = new Thickness(0d, 0d, 1d, 0d),
					Padding = new Thickness(0d, 0d, 5d, 0d),
					BorderColor = Color.Black,
					Content = scheduleDatesLabel
				};

				return new ContentView { Content = border };
			});
		}

		/// <summary>
		/// Searches page resources, then application resources. Returns null when the key is
		/// missing or the value isn't a Style, which leaves the label unstyled.
		/// </summary>
		private Style FindStaticStyle(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value as Style;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}
			return null;
		}
	}
}
