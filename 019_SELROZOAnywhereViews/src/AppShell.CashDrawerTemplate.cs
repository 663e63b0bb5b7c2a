/*
 * Builds the cash drawer area in code: a centered, bordered button bound to OpenCashDrawerCommand,
 * shown only while CashDrawerVisible holds and resized by orientation triggers. Sizes are picked
 * by ForIdiom and ForPlatform, which evaluate both arguments and return one. Resources are read
 * straight from the application dictionary by the nested FindResource.
 */
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
	public partial class AppShell : Core.Views.ShellAppBase<AppShellViewModel>
	{
		private sealed class CashDrawerTemplate
		{
			internal object LoadDataTemplate()
			{
				// The margin for an iOS tablet works out as follows: ForIdiom takes the tablet
				// branch and ForPlatform its iOS value, giving Thickness(0, 10, 10, 0).
				var cashDrawerLayout = new StackLayout
				{
					Padding = new Thickness(5),
					Margin = ForIdiom(
						ForPlatform(new Thickness(0, 30, 0, 0), new Thickness(0)),
						ForPlatform(new Thickness(0, 20, 0, 0), new Thickness(0, 10, 10, 0)))
				};

				// The tree is built without XAML, so a name scope is attached by hand; this lets
				// the button registered below be found by name from within this layout.
				INameScope nameScope = new NameScope();
				NameScope.SetNameScope(cashDrawerLayout, nameScope);

				cashDrawerLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.CashDrawerVisible"));
				// In landscape the margin becomes 10 at the top on either platform; leaving
				// landscape restores the idiom-based margin set above.
				cashDrawerLayout.Triggers.Add(new DataTrigger(typeof(StackLayout))
				{
					Binding = new Binding("BindingContext.DeviceOrientation"),
					Value = "Landscape",
					Setters =
					{
						new Setter
						{
							Property = View.MarginProperty,
							Value = ForPlatform(new Thickness(0, 10, 0, 0), new Thickness(0, 10, 0, 0))
						}
					}
				});

				var buttonGrid = new Grid
				{
					VerticalOptions = LayoutOptions.Center
				};
				// Row height is 80 on Android, 60 on an iOS phone and 70 on an iOS tablet.
				buttonGrid.RowDefinitions.Add(new RowDefinition
				{
					Height = ForPlatform(new GridLength(80), ForIdiom(new GridLength(60), new GridLength(70)))
				});
				buttonGrid.Triggers.Add(new DataTrigger(typeof(Grid))
				{
					Binding = new Binding("BindingContext.DeviceOrientation"),
					Value = "Landscape",
					Setters =
					{
						new Setter
						{
							// The landscape height request is 80 everywhere except an iOS phone,
							// which gets 60.
							Property = VisualElement.HeightRequestProperty,
							Value = ForPlatform(ForIdiom(80d, 80d), ForIdiom(60d, 80d))
						}
					}
				});

				var buttonBorder = new RadBorder
				{
					BorderColor = (Color)FindResource("LightGrayColor"),
					BorderThickness = new Thickness(0, 0, 0, 0),
					Padding = ForIdiom(ForPlatform(new Thickness(20), new Thickness(20, 10)), new Thickness(10))
				};

				// The corner radius resolves to 20 on phones, 30 on Android tablets and 26 on iOS
				// tablets. The style and colors must exist in the application resources.
				var openCashDrawerButton = new RadButton
				{
					Style = (Style)FindResource("FlatButtonGrayStyle"),
					FontAttributes = FontAttributes.Bold,
					Padding = new Thickness(20, 0, 20, 0),
					HorizontalOptions = LayoutOptions.Center,
					BackgroundColor = Color.Transparent,
					BorderWidth = 2,
					CornerRadius = ForPlatform(ForIdiom(20, 30), ForIdiom(20, 26)),
					BorderColor = (Color)FindResource("GreenColor"),
					TextColor = Color.Black,
					Text = "Open Cash Drawer",
					AutomationId = "OpenCashDrawerButton",
					StyleId = "OpenCashDrawerButton"
				};
				// The name is registered through the INameScope-typed variable declared above.
				nameScope.RegisterName("OpenCashDrawerButton", openCashDrawerButton);
				Grid.SetRow(openCashDrawerButton, 0);
				openCashDrawerButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.OpenCashDrawerCommand"));

				buttonBorder.Content = openCashDrawerButton;
				buttonGrid.Children.Add(buttonBorder);
				cashDrawerLayout.Children.Add(buttonGrid);

				return cashDrawerLayout;
			}

			private static object FindResource(string key)
			{
				return Application.Current.Resources[key];
			}

			/// <summary>
			/// Any idiom other than Phone, such as Desktop, takes the tablet value.
			/// </summary>
			private static T ForIdiom<T>(T phone, T tablet)
			{
				return Device.Idiom == TargetIdiom.Phone ? phone : tablet;
			}

			/// <summary>
			/// Every platform other than Android takes the iOS value.
			/// </summary>
			private static T ForPlatform<T>(T android, T iOS)
			{
				return Device.RuntimePlatform == Device.Android ? android : iOS;
			}
		}
    }
}
