/*
 * Builds the item template for the invoice page's student list. Each item becomes a white rounded
 * card showing the student's name, ID, school and birth date, with a small filled circle pinned to
 * its top right. Tapping the card runs the item's CheckCommand. The item's Selected value drives
 * the card's border and background, and the circle's visibility, through data triggers. The card
 * and the circle share an absolute layout, so the circle overlays the card.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Converters;
using SELROZO.Anywhere.Common.Pages;

namespace SELROZO.Anywhere.Views
{
	public partial class InvoiceMain : BaseContentPage<InvoiceMainViewModel>
	{
		/// <summary>
		/// InvoiceMain Item DataTemplate
		/// </summary>
		private DataTemplate LoadDataTemplate()
		{
			// The factory runs once per realized item, so every label, trigger and gesture below
			// is new for each item and binds to that item's context.
			return new DataTemplate(() =>
			{
				var studentNameLabel = new Label
				{
					Style = (Style)Application.Current.Resources["StudentInfoLabel"],
					LineBreakMode = LineBreakMode.TailTruncation,
					FontAttributes = FontAttributes.Bold,
					FontFamily = (String)(OnPlatform<string>)Application.Current.Resources["HeavyFont"],
					AutomationId = "InvoiceMainStudentName",
				};
				studentNameLabel.SetBinding(Label.TextProperty, "FullName");

				var studentNumberLabel = new Label
				{
					FontSize = new OnIdiom<double> { Phone = 13, Tablet = 15 },
					FontFamily = (String)(OnPlatform<string>)Application.Current.Resources["MediumFont"],
					TextColor = Color.Black,
					AutomationId = "InvoiceMainStudentNumber",
				};
				// For a StudentNumber of 1234 the label shows "ID: 1234".
				studentNumberLabel.SetBinding(Label.TextProperty, "StudentNumber", stringFormat: "ID: {0}");

				var schoolNameLabel = new Label
				{
					FontSize = new OnIdiom<double> { Phone = 13, Tablet = 15 },
					Margin = new Thickness(0, -1, 0, 0),
					LineBreakMode = LineBreakMode.TailTruncation,
					TextColor = Color.Black,
					AutomationId = "InvoiceMainSchoolName",
				};
				schoolNameLabel.SetBinding(Label.TextProperty, "SchoolName");

				var birthDateLabel = new Label
				{
					FontSize = new OnIdiom<double> { Phone = 13, Tablet = 15 },
					TextColor = Color.Black,
					AutomationId = "InvoiceMainStudentBirthDate",
				};
				// The date shows as month, day and four-digit year, with month and day padded to
				// two digits.
				birthDateLabel.SetBinding(Label.TextProperty, "BirthDate", stringFormat: "DOB: {0:MM/dd/yyyy}");

				var tapGestureRecognizer = new TapGestureRecognizer();
				// The command is looked up on the item itself, not on the page's view model.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "CheckCommand");

				var invoiceFrame = new Frame
				{
					IsClippedToBounds = true,
					BackgroundColor = Color.White,
					Margin = new OnIdiom<Thickness> { Phone = 5, Tablet = 10 },
					VerticalOptions = LayoutOptions.FillAndExpand,
					CornerRadius = 10,
					HasShadow = false,
					Triggers =
					{
						//Selected Frame 's BorderColor and BackgoundColor
						new DataTrigger(typeof(Frame))
						{
							// While Selected matches "True", the card gets the blue border and
							// pale blue background. When it stops matching, the trigger's setters
							// are undone and the card returns to white.
							Binding = new Binding("Selected"),
							Value = "True",
							Setters =
							{
								new Setter { Property = Frame.BorderColorProperty, Value = Color.FromHex("#3B6FAB") },
								new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#F4F8FB") }
							}
						},
					},
					GestureRecognizers = { tapGestureRecognizer },
					Content = new StackLayout
					{
						Opacity = 1,
						Padding = new OnIdiom<Thickness>
						{
							Phone = new OnPlatform<Thickness>
							{
								Platforms =
								{
									new On { Platform = new[] { Device.iOS }, Value = new Thickness(10, 7, 10, 7) },
									new On { Platform = new[] { Device.Android }, Value = new Thickness(12, 7, 10, 7) },
								}
							},
							Tablet = new OnPlatform<Thickness>
							{
								Platforms =
								{
									new On { Platform = new[] { Device.iOS }, Value = new Thickness(2) },
									new On { Platform = new[] { Device.Android }, Value = new Thickness(15, 8, 15, 8) },
								}
							},
						},
						AutomationId = "InvoicesStudentAvatar",
						Spacing = new OnIdiom<double> { Phone = 1, Tablet = 2 },
						Children = {
							studentNameLabel,
							studentNumberLabel,
							new StackLayout {
								Orientation = new OnIdiom<StackOrientation> { Phone = StackOrientation.Vertical, Tablet = StackOrientation.Vertical },
								Spacing = 0,
								Children = {
									schoolNameLabel
								}
							},
							new StackLayout {
								Orientation = new OnIdiom<StackOrientation> { Phone = StackOrientation.Vertical, Tablet = StackOrientation.Vertical },
								Spacing = 0,
								Children = {
									birthDateLabel
								}
							}
						}
					}
				};
				// Proportional bounds of 0,0,1,1 with all flags make the card fill the whole
				// absolute layout.
				AbsoluteLayout.SetLayoutBounds(invoiceFrame, new Rectangle(0, 0, 1, 1));
				AbsoluteLayout.SetLayoutFlags(invoiceFrame, AbsoluteLayoutFlags.All);

				var selectedCircle = new Frame
				{
					AutomationId = "SelectedInvoiceCircle",
					HasShadow = false,
					IsVisible = false,
					HorizontalOptions = LayoutOptions.EndAndExpand,
					VerticalOptions = LayoutOptions.EndAndExpand,
					HeightRequest = 16,
					WidthRequest = 16,
					CornerRadius = 28,
					BackgroundColor = Color.FromHex("#3B6FAB"),
					Triggers = {
						new DataTrigger(typeof(Frame)){
							// The circle starts hidden. It appears while Selected matches "True"
							// and is hidden again while Selected matches "False".
							Binding = new Binding("Selected"),
							Value = "True",
							Setters = {
								new Setter { Property = IsVisibleProperty, Value = true },
							}
						},
						new DataTrigger(typeof(Frame)){
							Binding = new Binding("Selected"),
							Value = "False",
							Setters = {
								new Setter { Property = IsVisibleProperty, Value = false },
							}
						},
					},
					Content = new Label
					{
						AutomationId = "SelectedInvoiceTickMark",
						VerticalOptions = LayoutOptions.Center,
						HorizontalOptions = LayoutOptions.Center,
						FontSize = 18,
						FontFamily = (String)(OnPlatform<string>)Application.Current.Resources["IconsFont"],
						TextColor = Color.White,
						Text = "\uf00c",
					}
				};
				// Only the position is proportional. An x of 1 and a y of 0 anchor the absolute 60
				// by 60 box at the layout's top right corner, and the circle sits at the end of
				// that box through its end-and-expand options.
				AbsoluteLayout.SetLayoutBounds(selectedCircle, new Rectangle(1, 0, 60, 60));
				AbsoluteLayout.SetLayoutFlags(selectedCircle, AbsoluteLayoutFlags.PositionProportional);

				// The card is added first so the circle draws above it.
				return new AbsoluteLayout
				{
					Children =
					{
						invoiceFrame,
						selectedCircle
					}
				};
			});
		}
	}
}
