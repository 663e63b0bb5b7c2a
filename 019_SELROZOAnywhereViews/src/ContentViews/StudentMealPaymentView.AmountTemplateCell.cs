/*
 * Builds the list-view cell for one selectable payment amount: a rounded border around a centered
 * label bound to AmountText. Data triggers on IsSelected switch the border background between the
 * green resource and transparent, and the label text between white and black. A tap sends the
 * row's item to the parent's AmountTappedCommand. Colors come from LookupResource, which checks
 * this view's resources before the application's.
 */
using SELROZO.Anywhere.Views.Converters;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
	public partial class StudentMealPaymentView : ContentView
	{
		private ListViewTemplateCell CreateAmountTemplateCell()
		{
			var amountBorder = new RadBorder
			{
				BorderColor = (Color)LookupResource("LightGrayColor"),
				CornerRadius = new Thickness(5),
				Padding = new Thickness(10)
			};

			var selectedBorderTrigger = new DataTrigger(typeof(RadBorder))
			{
				Binding = new Binding("IsSelected"),
				Value = true
			};
			selectedBorderTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = LookupResource("GreenColor") });
			amountBorder.Triggers.Add(selectedBorderTrigger);

			var unselectedBorderTrigger = new DataTrigger(typeof(RadBorder))
			{
				Binding = new Binding("IsSelected"),
				Value = false
			};
			unselectedBorderTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
			amountBorder.Triggers.Add(unselectedBorderTrigger);

			var amountTap = new TapGestureRecognizer();
			// The binding source is this view, not the row item, so the path climbs to
			// Parent.BindingContext to reach the command there.
			amountTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Parent.BindingContext.AmountTappedCommand", source: this));
			// The path "." passes the row's own bound item as the command parameter.
			amountTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			amountBorder.GestureRecognizers.Add(amountTap);

			var amountLabel = new Label
			{
				TextColor = Color.Black,
				FontSize = Device.Idiom == TargetIdiom.Tablet ? 18 : Device.RuntimePlatform == Device.iOS ? 12 : 10,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				AutomationId = "MealsCardFundingAmounts"
			};
			amountLabel.SetBinding(Label.TextProperty, "AmountText");

			var selectedLabelTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsSelected"),
				Value = true
			};
			selectedLabelTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
			amountLabel.Triggers.Add(selectedLabelTrigger);

			var unselectedLabelTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("IsSelected"),
				Value = false
			};
			unselectedLabelTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
			amountLabel.Triggers.Add(unselectedLabelTrigger);

			amountBorder.Content = amountLabel;

			return new ListViewTemplateCell { View = amountBorder };
		}

		private object LookupResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			// A key missing from both dictionaries is not caught here.
			return Application.Current.Resources[key];
		}
	}
}
