/*
 * Builds, in code, the list cell for one student on the meal payments list: a rounded frame
 * holding a vertical stack with the name, ID, school and a shaded balance strip. Sizes, paddings
 * and margins are picked per device idiom and runtime platform through OnIdiomValue and
 * OnPlatformValue, and a null result from either leaves that property at its default. Style, font
 * and converter resources come from FindResource, which searches parentValues before the
 * application resources. Tapping the frame runs the AddFundsCommand of the bound item.
 */
#pragma warning disable
namespace SELROZO.Anywhere.Views {
	using System.Collections.Generic;
	using Xamarin.Forms;
	using Telerik.XamarinForms.DataControls.ListView;
	
	
	public partial class MealPayments : global::SELROZO.Anywhere.Common.Pages.BaseContentPage<global::SELROZO.Anywhere.ViewModels.MealPaymentViewModel> {
		
		private sealed partial class StudentItemTemplate {
			/// <summary>
			/// Elements that FindResource searches for resources, in array order; when null, only
			/// the application resources are searched.
			/// </summary>
			internal object[] parentValues;

			
			internal object LoadDataTemplate() {
				ListViewTemplateCell cell = new ListViewTemplateCell();
				
				Frame studentFrame = new Frame();
				studentFrame.BorderColor = Color.Transparent;
				studentFrame.CornerRadius = 8F;
				studentFrame.Padding = new Thickness(1);
				// iOS gets a margin of 2 on every side and Android 0; on any other platform the
				// result is null and the frame keeps its default margin.
				Thickness? frameMargin = OnPlatformValue(new Thickness(2), new Thickness(0));
				if (frameMargin.HasValue)
					studentFrame.Margin = frameMargin.Value;
				studentFrame.AutomationId = "StudentDetail";
				studentFrame.VerticalOptions = LayoutOptions.FillAndExpand;
				studentFrame.HasShadow = false;
				
				TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddFundsCommand"));
				studentFrame.GestureRecognizers.Add(tapGestureRecognizer);
				
				StackLayout studentDetails = new StackLayout();
				studentDetails.Orientation = StackOrientation.Vertical;
				studentDetails.Spacing = 0D;
				// The idiom picks the pair and the platform picks within it, e.g. a tablet on
				// Android gets (15, 8, 15, 8); on an unknown platform the inner call yields null,
				// so the padding is not set.
				Thickness? detailsPadding = OnIdiomValue<Thickness>(
					OnPlatformValue(new Thickness(10, 8, 10, 8), new Thickness(10, 5, 10, 5)),
					OnPlatformValue(new Thickness(15, 10, 15, 10), new Thickness(15, 8, 15, 8)));
				if (detailsPadding.HasValue)
					studentDetails.Padding = detailsPadding.Value;
				
				Label nameLabel = new Label();
				Grid.SetRow(nameLabel, 0);
				nameLabel.TextColor = Color.Black;
				nameLabel.Style = (Style)FindResource("LineItemLabelStyle");
				// The HeavyFont resource must be an OnPlatform<string>, which is then converted to
				// the font name for the running platform; any other type throws
				// InvalidCastException.
				nameLabel.FontFamily = (string)(OnPlatform<string>)FindResource("HeavyFont");
				nameLabel.FontAttributes = FontAttributes.Bold;
				nameLabel.LineBreakMode = LineBreakMode.WordWrap;
				nameLabel.SetBinding(Label.TextProperty, new Binding("FullName"));
				// Phones get 14 and tablets 18; other idioms keep the style's or default size.
				double? nameFontSize = OnIdiomValue<double>(14, 18);
				if (nameFontSize.HasValue)
					nameLabel.FontSize = nameFontSize.Value;
				nameLabel.AutomationId = "MealsStudentName";
				studentDetails.Children.Add(nameLabel);
				
				Label idLabel = new Label();
				Grid.SetRow(idLabel, 1);
				idLabel.Style = (Style)FindResource("StudentInfoLabel");
				idLabel.TextColor = Color.Black;
				idLabel.LineBreakMode = LineBreakMode.TailTruncation;
				idLabel.SetBinding(Label.TextProperty, new Binding("StudentNumber", stringFormat: "ID: {0}"));
				idLabel.AutomationId = "MealsStudentID";
				Thickness? idMargin = OnIdiomValue<Thickness>(new Thickness(0, 3, 0, 0), new Thickness(0, 5, 0, 0));
				if (idMargin.HasValue)
					idLabel.Margin = idMargin.Value;
				studentDetails.Children.Add(idLabel);
				
				Label schoolLabel = new Label();
				Grid.SetRow(schoolLabel, 2);
				schoolLabel.Style = (Style)FindResource("StudentInfoLabel");
				schoolLabel.TextColor = Color.Black;
				schoolLabel.LineBreakMode = LineBreakMode.TailTruncation;
				// The "t" parameter goes to StringCaseConverter unchanged along with SchoolName.
				schoolLabel.SetBinding(Label.TextProperty, new Binding("SchoolName", converter: (IValueConverter)FindResource("StringCaseConverter"), converterParameter: "t"));
				schoolLabel.AutomationId = "MealsSchoolName";
				// The negative top margin pulls the school line one unit up toward the ID line.
				schoolLabel.Margin = new Thickness(0, -1, 0, 0);
				studentDetails.Children.Add(schoolLabel);
				
				Frame balanceFrame = new Frame();
				Grid.SetRow(balanceFrame, 3);
				balanceFrame.HasShadow = false;
				balanceFrame.Padding = new Thickness(0);
				balanceFrame.VerticalOptions = LayoutOptions.FillAndExpand;
				balanceFrame.BackgroundColor = Color.FromHex("#F8F8F8");
				Thickness? balanceMargin = OnIdiomValue<Thickness>(new Thickness(0, 4), new Thickness(0, 8));
				if (balanceMargin.HasValue)
					balanceFrame.Margin = balanceMargin.Value;
				
				StackLayout balanceLayout = new StackLayout();
				balanceLayout.Orientation = StackOrientation.Horizontal;
				balanceLayout.Spacing = 0D;
				balanceLayout.HorizontalOptions = LayoutOptions.End;
				balanceLayout.VerticalOptions = LayoutOptions.Center;
				
				Label balanceLabel = new Label();
				balanceLabel.TextColor = Color.Black;
				balanceLabel.FontFamily = (string)(OnPlatform<string>)FindResource("HeavyFont");
				double? balanceFontSize = OnIdiomValue<double>(18, 30);
				if (balanceFontSize.HasValue)
					balanceLabel.FontSize = balanceFontSize.Value;
				balanceLabel.SetBinding(Label.TextProperty, new Binding("Balance", converter: (IValueConverter)FindResource("CurrencyConverter")));
				balanceLabel.AutomationId = "MealsStudentBalance";
				balanceLabel.LineBreakMode = LineBreakMode.TailTruncation;
				
				// While the item's BalanceState equals "Low" this setter replaces the black text
				// color; once it no longer matches, the label goes back to black.
				DataTrigger lowBalanceTrigger = new DataTrigger(typeof(Label));
				lowBalanceTrigger.Binding = new Binding("BalanceState");
				lowBalanceTrigger.Value = "Low";
				Setter lowBalanceSetter = new Setter();
				lowBalanceSetter.Property = Label.TextColorProperty;
				lowBalanceSetter.Value = Color.FromHex("#EFAC12");
				lowBalanceTrigger.Setters.Add(lowBalanceSetter);
				balanceLabel.Triggers.Add(lowBalanceTrigger);
				
				balanceLayout.Children.Add(balanceLabel);
				balanceFrame.Content = balanceLayout;
				studentDetails.Children.Add(balanceFrame);
				studentFrame.Content = studentDetails;
				cell.View = studentFrame;
				return cell;
			}
			
			/// <summary>
			/// Returns the first match: the first VisualElement in parentValues whose Resources
			/// hold the key, then the application resources; entries that are not VisualElements
			/// are skipped, and a key found nowhere throws KeyNotFoundException instead of
			/// returning null.
			/// </summary>
			private object FindResource(string key) {
				if (parentValues != null) {
					foreach (object parent in parentValues) {
						VisualElement element = parent as VisualElement;
						object value;
						if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
							return value;
					}
				}
				object applicationValue;
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out applicationValue))
					return applicationValue;
				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
			
			/// <summary>
			/// Returns the iOS or Android argument for the running platform, and null for any other
			/// platform so callers can skip the assignment.
			/// </summary>
			private static T? OnPlatformValue<T>(T iOS, T android) where T : struct {
				switch (Device.RuntimePlatform) {
					case Device.iOS:
						return iOS;
					case Device.Android:
						return android;
					default:
						return null;
				}
			}
			
			/// <summary>
			/// Takes nullable arguments so a null result from OnPlatformValue passes straight
			/// through; any idiom other than Phone or Tablet also gives null.
			/// </summary>
			private static T? OnIdiomValue<T>(T? phone, T? tablet) where T : struct {
				switch (Device.Idiom) {
					case TargetIdiom.Phone:
						return phone;
					case TargetIdiom.Tablet:
						return tablet;
					default:
						return null;
				}
			}
		}
	}
}
