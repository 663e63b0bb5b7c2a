/*
 * Builds the left part of an app bar in code: a horizontal row holding a drawer button and two
 * logo groups, with most of its look and state taken from bindings. Plain binding paths such as
 * ButtonCommand resolve against the binding context that the returned view inherits.
 * TemplateBinding paths go through the templated parent's BindingContext instead.
 * FindTemplateResource supplies the button style and the visibility converter.
 */
using FFImageLoading.Forms;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
	/// <summary>Represents the MainView component.</summary>
	public partial class MainView : ContentView
	{
		/// <summary>
		/// Returns a ContentView typed as object, so a caller can hand it to anything that accepts
		/// template content.
		/// </summary>
		private object LoadDataTemplate()
		{
			var root = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = Device.Idiom == TargetIdiom.Tablet && Device.RuntimePlatform == Device.iOS
					? new Thickness(0, 0, 20, 0)
					: new Thickness(0)
			};

			// Tapping anywhere in the row, including the logos and the padding, runs the same
			// ButtonCommand as the button.
			var rootTap = new TapGestureRecognizer();
			rootTap.SetBinding(TapGestureRecognizer.CommandProperty, "ButtonCommand");
			root.GestureRecognizers.Add(rootTap);

			var sideDrawerButton = new RadButton
			{
				AutomationId = "SideDrawer",
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			sideDrawerButton.SetBinding(Button.TextProperty, new Binding("ButtonText", BindingMode.TwoWay));
			sideDrawerButton.SetValue(RadButton.HorizontalContentAlignmentProperty, TextAlignment.Center);
			// Phone gets 23 and tablet 27; other idioms keep whatever the style or default gives,
			// since local values outrank the style setters applied below.
			if (Device.Idiom == TargetIdiom.Phone)
			{
				sideDrawerButton.FontSize = 23d;
			}
			else if (Device.Idiom == TargetIdiom.Tablet)
			{
				sideDrawerButton.FontSize = 27d;
			}
			sideDrawerButton.SetValue(RadButton.VerticalContentAlignmentProperty, TextAlignment.Center);
			// Android phones get width 30 and Android tablets 25, while iOS gets -1, the unset
			// value that lets the button measure itself.
			if (Device.RuntimePlatform == Device.Android)
			{
				if (Device.Idiom == TargetIdiom.Phone)
				{
					sideDrawerButton.WidthRequest = 30d;
				}
				else if (Device.Idiom == TargetIdiom.Tablet)
				{
					sideDrawerButton.WidthRequest = 25d;
				}
			}
			else if (Device.RuntimePlatform == Device.iOS
				&& (Device.Idiom == TargetIdiom.Phone || Device.Idiom == TargetIdiom.Tablet))
			{
				sideDrawerButton.WidthRequest = -1d;
			}
			sideDrawerButton.SetBinding(Button.CommandProperty, "ButtonCommand");
			sideDrawerButton.SetBinding(VisualElement.IsVisibleProperty, "ButtonVisible");
			sideDrawerButton.SetBinding(VisualElement.IsEnabledProperty, "ButtonEnabled");
			sideDrawerButton.SetBinding(Button.TextColorProperty, "TextColor");
			// A missing key or a non-Style value makes the cast null, leaving the button unstyled.
			sideDrawerButton.Style = FindTemplateResource("AppBarButtonStyle") as Style;
			root.Children.Add(sideDrawerButton);

			var districtLogoLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center
			};
			// The district logo shows through the "inverter" converter on IsAustralia; if that
			// converter is not found, the raw value is used.
			districtLogoLayout.SetBinding(VisualElement.IsVisibleProperty,
				new TemplateBinding("BindingContext.IsAustralia", BindingMode.Default, FindTemplateResource("inverter") as IValueConverter));

			var districtLogo = new CachedImage
			{
				Source = ImageSource.FromFile("DistrictVector"),
				Aspect = Aspect.AspectFit,
				Margin = new Thickness(10d, 0d, 0d, 0d)
			};
			// Each logo also needs DistrictVectorVisible, so an image appears only when both it
			// and its group are visible.
			districtLogo.SetBinding(VisualElement.IsVisibleProperty,
				new TemplateBinding("BindingContext.DistrictVectorVisible", BindingMode.OneWay));
			districtLogoLayout.Children.Add(districtLogo);
			root.Children.Add(districtLogoLayout);

			var headerLogoLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center
			};
			headerLogoLayout.SetBinding(VisualElement.IsVisibleProperty,
				new TemplateBinding("BindingContext.IsAustralia"));

			var headerLogo = new CachedImage
			{
				Source = ImageSource.FromFile("StudentPayPlusHeaderLogo"),
				Aspect = Aspect.AspectFit,
				Margin = new Thickness(10d, 0d, 0d, 0d),
				HeightRequest = 45d,
				WidthRequest = 160d
			};
			headerLogo.SetBinding(VisualElement.IsVisibleProperty,
				new TemplateBinding("BindingContext.DistrictVectorVisible", BindingMode.OneWay));
			headerLogoLayout.Children.Add(headerLogo);
			root.Children.Add(headerLogoLayout);

			return new ContentView { Content = root };
		}

		/// <summary>
		/// Looks only in this view's own Resources, then the application's, not in parent elements;
		/// it returns null when neither has the key.
		/// </summary>
		private object FindTemplateResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			object applicationValue = null;
			Application.Current?.Resources?.TryGetValue(key, out applicationValue);
			return applicationValue;
		}
	}
}
