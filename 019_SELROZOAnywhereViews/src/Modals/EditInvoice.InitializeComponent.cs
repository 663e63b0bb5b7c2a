/*
 * Builds the edit-invoice page in code: a demo banner, an icon header, the student's name above a
 * scrolling invoice list, and Close/Save buttons bound to the view model. Landscape triggers
 * shrink sizes when CurrentDeviceOrientation is "Landscape". Idiom chooses tablet or phone values.
 */
using System;
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Effects;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class EditInvoice : BaseContentPage<EditInvoiceViewModel>
    {
        private void InitializeComponent()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetTabBarIsVisible(this, false);
            AutomationId = "EditInvoicePage";

            var root = new FlexLayout
            {
                AutomationId = "PrimaryBlueColor1",
                Direction = FlexDirection.Column,
                BackgroundColor = FindResource<Color>("PrimaryBlueColor")
            };
            root.SetBinding(SafeArea.HasSafeAreaProperty, new Binding("HasSafeArea"));
            root.SetValue(SafeArea.IgnoreBottomPaddingProperty, false);
            root.Triggers.Add(LandscapeTrigger(typeof(FlexLayout),
                new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = Idiom(new Thickness(0), new Thickness(0, 20, 0, 0)) }));

            // Demo mode banner
            var demoHeader = new HeaderTemplate
            {
                AutomationId = "EditInvoiceDemoModeLabel",
                HeaderTitle = "Demo Mode"
            };
            // the header's control template is kept in the header's own resources, not the application's
            demoHeader.ControlTemplate = (ControlTemplate)demoHeader.Resources["HeaderControlTemplate"];
            demoHeader.SetBinding(IsVisibleProperty, new Binding("ShowDemoMode"));
            root.Children.Add(demoHeader);

            // Page header
            var header = new StackLayout
            {
                AutomationId = "PrimaryBlueColor2",
                BackgroundColor = FindResource<Color>("PrimaryBlueColor"),
                Spacing = 10d,
                Padding = new Thickness(10d),
                Orientation = StackOrientation.Horizontal
            };

            var iconBorder = new RadBorder
            {
                BackgroundColor = FindResource<Color>("SecondaryBlueColor"),
                Margin = new Thickness(20d, 0d),
                HeightRequest = Idiom(50d, 75d),
                WidthRequest = Idiom(50d, 75d),
                VerticalOptions = LayoutOptions.Center,
                CornerRadius = Idiom(new Thickness(25d), new Thickness(37.5d))
            };
            iconBorder.Triggers.Add(LandscapeTrigger(typeof(RadBorder),
                new Setter { Property = HeightRequestProperty, Value = Idiom(30d, 50d) },
                new Setter { Property = WidthRequestProperty, Value = Idiom(30d, 50d) },
                new Setter { Property = RadBorder.CornerRadiusProperty, Value = Idiom(new Thickness(15d), new Thickness(25d)) }));

            var icon = new Label
            {
                AutomationId = "EditInvoiceIcon",
                Text = "\uF303",
                Style = FindResource<Style>("IconLabel")
            };
            icon.Triggers.Add(LandscapeTrigger(typeof(Label),
                new Setter { Property = Label.FontSizeProperty, Value = Idiom(14d, 21d) }));
            iconBorder.Content = icon;
            header.Children.Add(iconBorder);

            var headerLabel = new Label
            {
                AutomationId = "EditInvoiceHeaderLabel",
                Text = "Edit Invoice",
                Style = FindResource<Style>("HeaderLabel")
            };
            headerLabel.Triggers.Add(LandscapeTrigger(typeof(Label),
                new Setter { Property = Label.FontSizeProperty, Value = Idiom(14d, 21d) }));
            header.Children.Add(headerLabel);
            root.Children.Add(header);

            // Student and invoices
            var body = new FlexLayout { BackgroundColor = Color.White };
            FlexLayout.SetGrow(body, 1f);

            var bodyGrid = new Grid
            {
                RowSpacing = 5d,
                RowDefinitions =
                {
                    new RowDefinition { Height = Idiom(new GridLength(30d), new GridLength(45d)) },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            FlexLayout.SetGrow(bodyGrid, 1f);

            var studentName = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 27d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                TextColor = FindResource<Color>("DarkGrayColor")
            };
            studentName.SetBinding(Label.TextProperty, new Binding("StudentName"));
            Grid.SetColumnSpan(studentName, 2);
            studentName.SetValue(Label.FontProperty, new FontTypeConverter().ConvertFromInvariantString("Bold"));
            Grid.SetRow(studentName, 0);
            studentName.FontFamily = FindResource<OnPlatform<string>>("MediumFont");
            bodyGrid.Children.Add(studentName);

            var invoicesFrame = new Frame
            {
                Padding = new Thickness(0d),
                HasShadow = false,
                IsClippedToBounds = true,
                CornerRadius = 0f
            };
            Grid.SetRow(invoicesFrame, 1);
            Grid.SetColumnSpan(invoicesFrame, 2);
            Grid.SetColumn(invoicesFrame, 0);

            var invoices = new RepeaterView { AutomationId = "EditStudentInvoice" };
            invoices.SetBinding(RepeaterView.ItemsSourceProperty, new Binding("StudentInvoices"));
            var invoiceTemplateLoader = new InvoiceTemplate { root = this };
            invoices.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(invoiceTemplateLoader.LoadDataTemplate));

            invoicesFrame.Content = new ScrollView { Content = invoices };
            bodyGrid.Children.Add(invoicesFrame);
            body.Children.Add(bodyGrid);
            root.Children.Add(body);

            // Buttons
            var footer = new RadBorder
            {
                AutomationId = "LightGrayColorBorder",
                BackgroundColor = Color.White,
                BorderColor = FindResource<Color>("LightGrayColor"),
                BorderThickness = new Thickness(0d, 1d, 0d, 0d),
                Padding = Device.RuntimePlatform == Device.iOS ? new Thickness(0d, 0d, 0d, 58d) : new Thickness(0d)
            };

            var footerGrid = new Grid { Padding = new Thickness(5d) };
            var buttonsGrid = new Grid
            {
                Padding = new Thickness(5d),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5d, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(5d, GridUnitType.Star) }
                }
            };

            var closeFrame = new Frame
            {
                Style = FindResource<Style>("CurvedFrameStyle"),
                Margin = new Thickness(10d, 0d, 0d, 0d),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Idiom(150d, 225d),
                HeightRequest = Idiom(40d, 60d),
                HorizontalOptions = LayoutOptions.Start
            };
            var closeButton = new RadButton
            {
                Text = "Close",
                Style = FindResource<Style>("FlatButtonGrayStyle"),
                AutomationId = "EditCartInvoiceClose"
            };
            closeButton.SetBinding(Button.CommandProperty, new Binding("CloseCommand"));
            closeFrame.Content = closeButton;
            buttonsGrid.Children.Add(closeFrame);

            var saveFrame = new Frame
            {
                Style = FindResource<Style>("CurvedFrameStyle"),
                Margin = new Thickness(0d, 0d, 10d, 0d),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Idiom(200d, 300d),
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetColumn(saveFrame, 1);
            var saveButton = new RadButton
            {
                Text = "Save",
                Style = FindResource<Style>("FlatButtonGreenStyle"),
                HeightRequest = Idiom(40d, 60d),
                AutomationId = "EditCartInvoiceSave"
            };
            saveButton.SetBinding(IsEnabledProperty, new Binding("IsValid"));
            saveButton.SetBinding(Button.CommandProperty, new Binding("TicketCommand"));
            saveButton.SetBinding(Button.CommandParameterProperty, new Binding("Invoice"));
            saveButton.Triggers.Add(LandscapeTrigger(typeof(RadButton),
                new Setter { Property = HeightRequestProperty, Value = Idiom(35d, 55d) }));
            saveFrame.Content = saveButton;
            buttonsGrid.Children.Add(saveFrame);

            footerGrid.Children.Add(buttonsGrid);
            footer.Content = footerGrid;
            root.Children.Add(footer);

            Content = root;
        }

        private static DataTrigger LandscapeTrigger(Type targetType, params Setter[] setters)
        {
            var trigger = new DataTrigger(targetType)
            {
                Binding = new Binding("CurrentDeviceOrientation"),
                Value = "Landscape"
            };

            foreach (var setter in setters)
                trigger.Setters.Add(setter);

            return trigger;
        }

        private static T Idiom<T>(T phone, T tablet) => Device.Idiom == TargetIdiom.Tablet ? tablet : phone;

        /// <summary>
        /// A missing key throws from the dictionary indexer instead of yielding a default value.
        /// </summary>
        private static T FindResource<T>(string key) => (T)Application.Current.Resources[key];
    }
}
