using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;
using SELROZO.Anywhere.Core;
using Telerik.XamarinForms.DataControls.ListView;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MealPayments : BaseContentPage<MealPaymentViewModel>
    {
        #region Methods

#if ANDROID
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel.IsPaymentValidationCheckEnabled && ViewModel.CanMakeMealPayment)
            {
                ViewModel.ShowLeavingScreenAlertCommand.Execute(null);
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }
#endif

        /// <summary>
        /// Builds the list cell that shows one student with school and meal balance.
        /// </summary>
        private object CreateStudentBalanceCell()
        {
            var cell = new ListViewTemplateCell();

            // Tablet layout: a single row with name, ID, school and balance columns.
            var tabletFrame = CreateStudentFrame();

            var tabletGrid = new Grid
            {
                ColumnSpacing = 5,
                RowSpacing = 0,
                Padding = new Thickness(10, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var tabletNameLabel = new Label
            {
                FontSize = 15,
                Style = FindResource<Style>("StudentInfoLabel"),
                FontFamily = FindResource<string>("HeavyFont"),
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(0)
            };
            tabletNameLabel.SetBinding(Label.TextProperty, "FullName");
            tabletNameLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_List_StudentName"));
            tabletGrid.Children.Add(CreateInfoColumn(tabletNameLabel, 0));

            var tabletIdLabel = new Label
            {
                FontSize = 15,
                Style = FindResource<Style>("StudentInfoLabel"),
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(0)
            };
            tabletIdLabel.SetBinding(Label.TextProperty, new Binding("StudentNumber", stringFormat: "ID: {0}"));
            tabletIdLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_ID"));
            tabletGrid.Children.Add(CreateInfoColumn(tabletIdLabel, 1));

            var tabletSchoolLabel = new Label
            {
                FontSize = 15,
                Style = FindResource<Style>("StudentInfoLabel"),
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(0)
            };
            tabletSchoolLabel.SetBinding(Label.TextProperty, new Binding("SchoolName",
                converter: FindResource<IValueConverter>("StringCaseConverter"), converterParameter: "t"));
            tabletSchoolLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_List_SchoolName"));
            tabletGrid.Children.Add(CreateInfoColumn(tabletSchoolLabel, 2));

            var tabletBalanceLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("#4A4A4A"),
                FontFamily = FindResource<string>("HeavyFont"),
                FontSize = 20,
                Margin = new Thickness(0),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            tabletBalanceLabel.SetBinding(Label.TextProperty, new Binding("Balance",
                converter: FindResource<IValueConverter>("CurrencyConverter")));
            tabletBalanceLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_Grid_StudentBalance"));
            tabletBalanceLabel.Triggers.Add(CreateLowBalanceTrigger());
            tabletBalanceLabel.Triggers.Add(CreateLandscapeFontSizeTrigger(Device.Idiom == TargetIdiom.Tablet ? 28d : 21d));

            var tabletBalanceStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Children = { tabletBalanceLabel }
            };
            Grid.SetColumn(tabletBalanceStack, 3);
            tabletGrid.Children.Add(tabletBalanceStack);

            tabletFrame.Content = tabletGrid;

            // Phone layout: two rows, name and ID on the left, school and balance on the right.
            var phoneFrame = CreateStudentFrame();

            var phoneGrid = new Grid
            {
                ColumnSpacing = 5,
                RowSpacing = 0,
                Padding = new Thickness(10),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var phoneNameLabel = new Label
            {
                Style = FindResource<Style>("LineItemLabelStyle"),
                FontFamily = FindResource<string>("HeavyFont"),
                FontAttributes = FontAttributes.Bold
            };
            phoneNameLabel.SetBinding(Label.TextProperty, "FullName");
            phoneNameLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_List_StudentName"));
            phoneGrid.Children.Add(phoneNameLabel, 0, 0);

            var phoneIdLabel = new Label
            {
                Style = FindResource<Style>("LineItemLabelStyle")
            };
            phoneIdLabel.SetBinding(Label.TextProperty, new Binding("StudentNumber", stringFormat: "ID: {0}"));
            phoneIdLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_ID"));
            phoneGrid.Children.Add(phoneIdLabel, 0, 1);

            var phoneSchoolLabel = new Label
            {
                Style = FindResource<Style>("LineItemLabelStyle"),
                HorizontalTextAlignment = TextAlignment.End
            };
            phoneSchoolLabel.SetBinding(Label.TextProperty, new Binding("SchoolName",
                converter: FindResource<IValueConverter>("StringCaseConverter"), converterParameter: "t"));
            phoneSchoolLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_List_SchoolName"));
            phoneGrid.Children.Add(phoneSchoolLabel, 1, 0);

            var phoneBalanceLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                TextColor = Color.FromHex("#4A4A4A"),
                FontFamily = FindResource<string>("HeavyFont"),
                FontSize = 16,
                Margin = new Thickness(0),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            phoneBalanceLabel.SetBinding(Label.TextProperty, new Binding("Balance",
                converter: FindResource<IValueConverter>("CurrencyConverter")));
            phoneBalanceLabel.SetBinding(Element.AutomationIdProperty, new Binding("StudentNumber", stringFormat: "{0}_Grid_StudentBalance"));
            phoneBalanceLabel.Triggers.Add(CreateLowBalanceTrigger());
            phoneBalanceLabel.Triggers.Add(CreateLandscapeFontSizeTrigger(18d));
            phoneGrid.Children.Add(phoneBalanceLabel, 1, 1);

            phoneFrame.Content = phoneGrid;

            if (Device.Idiom == TargetIdiom.Phone)
                cell.View = phoneFrame;
            else if (Device.Idiom == TargetIdiom.Tablet)
                cell.View = tabletFrame;
            else
                cell.View = null;

            return cell;
        }

        private static Frame CreateStudentFrame()
        {
            var frame = new Frame
            {
                BorderColor = Color.Transparent,
                HasShadow = false,
                CornerRadius = 8,
                Padding = new Thickness(1),
                Margin = new Thickness(1),
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "AddFundsCommand");
            frame.GestureRecognizers.Add(tapGesture);

            return frame;
        }

        private static StackLayout CreateInfoColumn(View content, int column)
        {
            var contentGrid = new Grid
            {
                RowDefinitions = { new RowDefinition() }
            };
            contentGrid.Children.Add(content);

            var stack = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center,
                Children = { contentGrid }
            };
            Grid.SetColumn(stack, column);

            return stack;
        }

        private static DataTrigger CreateLowBalanceTrigger()
        {
            return new DataTrigger(typeof(Label))
            {
                Binding = new Binding("BalanceState"),
                Value = "Low",
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#EFAC12") }
                }
            };
        }

        private static DataTrigger CreateLandscapeFontSizeTrigger(double fontSize)
        {
            return new DataTrigger(typeof(Label))
            {
                Binding = new Binding("CurrentDeviceOrientation"),
                Value = "Landscape",
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = fontSize }
                }
            };
        }

        private T FindResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return (T)value;

            return default(T);
        }

#endregion
    }
}
