/*
 * Builds the first MFA step, the verification choice, as a white rounded card of fixed height.
 * From top to bottom it holds a close button, a lock image, the title, one option card per entry
 * in the step's Options, and a Switch Account link. The option cards come from LoadOptionTemplate
 * through BindableLayout. Both the close button and the link run CloseCommand from the page's
 * binding context.
 */
using System;
using System.ComponentModel;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
	[DesignTimeVisible(false)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MFA : SELROZO.Anywhere.Common.Pages.BaseContentPage<MFAViewModel>
	{

		#region Templates
		private object LoadVerificationTemplate()
		{
			var root = new StackLayout();

			// Width and padding vary with idiom: 361 wide with 20 padding on a phone, 464 wide
			// with 30 on a tablet. The height stays 491 on both.
			var border = new RadBorder
			{
				HeightRequest = 491d,
				BackgroundColor = Color.White,
				Padding = new OnIdiom<Thickness> { Phone = 20, Tablet = 30 },
				WidthRequest = new OnIdiom<double> { Phone = 361, Tablet = 464 },
				CornerRadius = new Thickness(16d)
			};

			var contentStack = new StackLayout { Orientation = StackOrientation.Vertical };

			var closeStack = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand };
			var closeButton = new RadButton
			{
				CornerRadius = 8,
				AutomationId = "MFACloseButton1",
				FontSize = 16d,
				WidthRequest = 48d,
				HeightRequest = 32d,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				BackgroundColor = (Color)Application.Current.Resources["PrimaryLightBlueSelectedItemBGColor"],
				TextColor = (Color)Application.Current.Resources["PrimaryDarkBlueTextColor"],
				FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["IconsFont"],
				Text = "\uF00D"
			};
			Grid.SetColumn(closeButton, 1);
			// FindAncestor with Page reaches the MFA page, so CloseCommand comes from its view
			// model and not from the step bound to this card.
			closeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.CloseCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Page))));
			closeStack.Children.Add(closeButton);
			contentStack.Children.Add(closeStack);

			var bodyStack = new StackLayout { Padding = new Thickness(0d, 20d, 0d, 0d) };

			var lockIcon = new Image
			{
				Source = "lock",
				HorizontalOptions = LayoutOptions.Center,
				HeightRequest = new OnIdiom<double> { Phone = 100, Tablet = 128 },
				WidthRequest = new OnIdiom<double> { Phone = 100, Tablet = 128 },
				AutomationId = "MFALockIcon"
			};
			bodyStack.Children.Add(lockIcon);

			var titleStack = new StackLayout { HorizontalOptions = LayoutOptions.Center };
			var titleLabel = new Label
			{
				Text = "2-Step Verification",
				Padding = new Thickness(0d, 20d, 0d, 20d),
				TextColor = (Color)Application.Current.Resources["PrimaryBlackColor"],
				FontFamily = "RobotoMedium",
				FontSize = 24d,
				AutomationId = "TwoStepVerificationBoldLabel"
			};
			titleStack.Children.Add(titleLabel);
			bodyStack.Children.Add(titleStack);

			var optionsStack = new StackLayout
			{
				StyleId = "OptionsStack",
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Spacing = 20d
			};
			// Options is read from the step's binding context. BindableLayout creates one child
			// per item and updates the children when a collection that reports changes is altered.
			optionsStack.SetBinding(BindableLayout.ItemsSourceProperty, "Options");
			// This DataTemplate calls LoadOptionTemplate for each option, giving each card a fresh
			// view tree.
			BindableLayout.SetItemTemplate(optionsStack, new DataTemplate(LoadOptionTemplate));
			bodyStack.Children.Add(optionsStack);

			var switchAccountStack = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand };
			var switchAccountTap = new TapGestureRecognizer();
			// The link reuses the close button's command, so switching account and closing both
			// run the same CloseCommand.
			switchAccountTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CloseCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Page))));
			switchAccountStack.GestureRecognizers.Add(switchAccountTap);

			// The first span draws an icon glyph in the icon font. The second keeps the label's
			// own font, and its two leading spaces separate the text from the glyph.
			var switchAccountText = new FormattedString();
			switchAccountText.Spans.Add(new Span
			{
				Text = "\uF2F1",
				FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["IconsFont"]
			});
			switchAccountText.Spans.Add(new Span { Text = "  Switch Account" });

			var switchAccountLabel = new Label
			{
				FontSize = 16d,
				FontFamily = "RobotoMedium",
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				Padding = new Thickness(0d, 30d, 0d, 0d),
				TextColor = (Color)Application.Current.Resources["PrimaryBlueTextColor"],
				AutomationId = "SwitchAccountButton",
				FormattedText = switchAccountText
			};
			switchAccountStack.Children.Add(switchAccountLabel);
			bodyStack.Children.Add(switchAccountStack);

			contentStack.Children.Add(bodyStack);
			border.Content = contentStack;
			root.Children.Add(border);

			return root;
		}
		#endregion
	}
}
