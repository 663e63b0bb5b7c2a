/*
 * Builds the side-drawer menu row for transaction history in code: a StackLayout that wraps a
 * two-column grid, with an icon-font glyph in a fixed 30-unit column and a text label in the star
 * column. ForPlatform and ForIdiom pick margins and font sizes for the current platform and device
 * idiom. A data trigger replaces the margin while the binding context reports landscape
 * orientation.
 */
namespace SELROZO.Anywhere.Views
{
	using SELROZO.Anywhere.Core.Views;
	using SELROZO.Anywhere.ViewModels;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class AppShell : ShellAppBase<AppShellViewModel>
	{
		private StackLayout CreateTransactionHistoryMenuItem()
		{
			var layout = new StackLayout();

			var grid = new Grid
			{
				Margin = ForPlatform(
					ForIdiom(new Thickness(50, 20), new Thickness(50, 7, 50, 7)),
					ForIdiom(new Thickness(50, 10), new Thickness(50, 10)))
			};
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

			// The path starts at BindingContext, so the grid's context must expose
			// DeviceOrientation. The value is compared with "Landscape", and when it no longer
			// matches, the idiom margin set above applies again.
			var landscapeTrigger = new DataTrigger(typeof(Grid))
			{
				Binding = new Binding("BindingContext.DeviceOrientation"),
				Value = "Landscape"
			};
			landscapeTrigger.Setters.Add(new Setter
			{
				Property = View.MarginProperty,
				Value = ForPlatform(new Thickness(50, 10), new Thickness(50, 10))
			});
			grid.Triggers.Add(landscapeTrigger);

			object iconsFont;
			// The shell's own resources are searched before the application's. If neither holds
			// the key, iconsFont stays null, and the "as string" cast then gives a null
			// FontFamily.
			if (!Resources.TryGetValue("IconsFont", out iconsFont))
			{
				Application.Current.Resources.TryGetValue("IconsFont", out iconsFont);
			}

			var iconLabel = new Label
			{
				Text = "\uF543",
				FontFamily = iconsFont as string,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = ForIdiom(ForPlatform(16d, 15d), 20d),
				TextColor = Color.Black,
				AutomationId = "SideDrawerTransactionHistoryIcon"
			};
			grid.Children.Add(iconLabel);

			var textLabel = new Label
			{
				Text = "Transaction History",
				TextColor = Color.Black,
				HorizontalTextAlignment = TextAlignment.Start,
				FontSize = ForIdiom(ForPlatform(16d, 15d), 20d),
				AutomationId = "SideDrawerTransactionHistoryLabel"
			};
			Grid.SetColumn(textLabel, 1);
			grid.Children.Add(textLabel);

			layout.Children.Add(grid);
			return layout;
		}

		/// <summary>
		/// Returns the argument for Android or iOS, and default(T) on any other platform, for
		/// example 0d or a zero Thickness.
		/// </summary>
		private static T ForPlatform<T>(T android, T iOS)
		{
			switch (Device.RuntimePlatform)
			{
				case Device.Android:
					return android;
				case Device.iOS:
					return iOS;
				default:
					return default(T);
			}
		}

		/// <summary>
		/// Same selection as ForPlatform but keyed on Device.Idiom. Phone and tablet return their
		/// argument, and every other idiom returns default(T).
		/// </summary>
		private static T ForIdiom<T>(T phone, T tablet)
		{
			switch (Device.Idiom)
			{
				case TargetIdiom.Phone:
					return phone;
				case TargetIdiom.Tablet:
					return tablet;
				default:
					return default(T);
			}
		}
	}
}
