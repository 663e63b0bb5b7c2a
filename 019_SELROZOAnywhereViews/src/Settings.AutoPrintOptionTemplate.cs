/*
 * Supplies the row template for the receipts-to-auto-print list and the resource lookup it uses.
 * Each row is a horizontal stack with a checkbox bound two-way to the item's IsSelected and a bold
 * label showing its Name, and tapping the row runs the item's ItemTappedCommand. FindResource
 * checks the page's resources first, then the application's, and returns null when neither has the
 * key.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models;
using SELROZO.Anywhere.Views.Behaviors;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CheckBox = Telerik.XamarinForms.Primitives.CheckBox;

namespace SELROZO.Anywhere.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Settings : BaseContentPage<SettingsViewModel>
	{
		private DataTemplate CreateAutoPrintOptionTemplate()
		{
			return new DataTemplate(() =>
			{
				var layout = new StackLayout { Orientation = StackOrientation.Horizontal };

				var tapGesture = new TapGestureRecognizer();
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(AutoPrintModel.ItemTappedCommand));
				layout.GestureRecognizers.Add(tapGesture);

				var checkBox = new RadCheckBox
				{
					StyleId = "AutoPrintOptions",
					Style = (Style)FindResource("CheckBoxStyle"),
					VerticalOptions = LayoutOptions.Center
				};
				// The handler is attached to every checkbox the template creates, so it fires on
				// each row's change in addition to the TwoWay write to IsSelected.
				checkBox.IsCheckedChanged += RadCheckBox_OnIsCheckedChanged;
				checkBox.SetBinding(RadCheckBox.IsCheckedProperty, nameof(AutoPrintModel.IsSelected), BindingMode.TwoWay);
				checkBox.AutomationId = "ReceiptsToAutoPrintCheckbox";
				layout.Children.Add(checkBox);

				var label = new Label
				{
					VerticalTextAlignment = TextAlignment.Center,
					TextColor = Color.Black,
					FontAttributes = FontAttributes.Bold
				};
				label.SetBinding(Label.TextProperty, nameof(AutoPrintModel.Name));
				// MediumFont must be an OnPlatform<string>; the cast takes out the value for the
				// current platform.
				label.FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont");
				// OnIdiom converts to a double for the current device: 14 on a phone, 16 on a
				// tablet.
				label.FontSize = new OnIdiom<double> { Phone = 14, Tablet = 16 };
				label.AutomationId = "Checkbox1and2Labels";
				layout.Children.Add(label);

				return new ContentView { Content = layout };
			});
		}

		private object FindResource(string key)
		{
			// The page's value wins when both dictionaries hold the key.
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}

			return null;
		}
	}
}
