/*
 * Builds the QA mode-settings page in code. It has a page-local CheckBoxStyle, an icon header, a
 * repeating list of environments, and Close and Save buttons. A busy indicator covers the whole
 * page through an AbsoluteLayout. Save's enablement and opacity both follow IsValid.
 * LoadEnvironmentTemplate and LoadBusyContentTemplate provide the item and busy templates.
 */
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Effects;
using System;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QAOptions : BaseContentPage<QAOptionsViewModel>
    {
        public QAOptions ()
        {
            InitializeComponent ();
        }

        private void InitializeComponent()
        {
            var checkBoxStyle = new Style(typeof(RadCheckBox));
            checkBoxStyle.Setters.Add(new Setter { Property = RadCheckBox.CheckedColorProperty, Value = GetResource<Color>("PrimaryBlueColor") });
            Resources = new ResourceDictionary { { "CheckBoxStyle", checkBoxStyle } };

            Shell.SetTabBarIsVisible(this, false);
            Shell.SetPresentationMode(this, PresentationMode.ModalAnimated);
            NavigationPage.SetHasNavigationBar(this, false);
            AutomationId = "QAOptions";

            var mainLayout = new FlexLayout
            {
                Direction = FlexDirection.Column,
                BackgroundColor = GetResource<Color>("PrimaryBlueColor")
            };
            mainLayout.SetBinding(SafeArea.HasSafeAreaProperty, "HasSafeArea");
            mainLayout.SetValue(SafeArea.IgnoreBottomPaddingProperty, false);
            mainLayout.Triggers.Add(LandscapeTrigger(typeof(FlexLayout),
                new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = Idiom<Thickness>(0, new Thickness(0, 20, 0, 0)) }));

            // Header
            var iconLabel = new Label
            {
                Text = "\uF085",
                Style = GetResource<Style>("IconLabel")
            };
            iconLabel.Triggers.Add(LandscapeTrigger(typeof(Label),
                new Setter { Property = Label.FontSizeProperty, Value = Idiom(14d, 21d) }));

            var iconBorder = new RadBorder
            {
                BackgroundColor = GetResource<Color>("SecondaryBlueColor"),
                Margin = new Thickness(20, 0),
                HeightRequest = Idiom(50d, 75d),
                WidthRequest = Idiom(50d, 75d),
                VerticalOptions = LayoutOptions.Center,
                CornerRadius = Idiom<Thickness>(25, 37.5),
                Content = iconLabel
            };
            iconBorder.Triggers.Add(LandscapeTrigger(typeof(RadBorder),
                new Setter { Property = VisualElement.HeightRequestProperty, Value = Idiom(30d, 50d) },
                new Setter { Property = VisualElement.WidthRequestProperty, Value = Idiom(30d, 50d) },
                new Setter { Property = RadBorder.CornerRadiusProperty, Value = Idiom<Thickness>(15, 25) }));

            var headerLabel = new Label
            {
                Text = "Mode Settings",
                Style = GetResource<Style>("HeaderLabel")
            };
            headerLabel.Triggers.Add(LandscapeTrigger(typeof(Label),
                new Setter { Property = Label.FontSizeProperty, Value = Idiom(14d, 21d) }));

            var headerLayout = new StackLayout
            {
                BackgroundColor = GetResource<Color>("PrimaryBlueColor"),
                Spacing = 10,
                Padding = new Thickness(10),
                Orientation = StackOrientation.Horizontal
            };
            headerLayout.Children.Add(iconBorder);
            headerLayout.Children.Add(headerLabel);
            mainLayout.Children.Add(headerLayout);

            // Environment selection
            var environmentGrid = new Grid
            {
                Margin = new Thickness(20, 35, 20, 20),
                ColumnSpacing = 20,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) }
                }
            };

            var currentEnvironmentLabel = new Label
            {
                Text = "Current Environment:",
                FontSize = Idiom(14d, 21d)
            };
            Grid.SetColumn(currentEnvironmentLabel, 0);
            environmentGrid.Children.Add(currentEnvironmentLabel);

            var selectLabel = new Label
            {
                Text = "Select One",
                FontAttributes = FontAttributes.Bold,
                FontFamily = GetResource<string>("MediumFont"),
                FontSize = Idiom(14d, 21d),
                Margin = new Thickness(5, 0, 0, 0)
            };
            Grid.SetColumn(selectLabel, 1);
            environmentGrid.Children.Add(selectLabel);

            var environmentsView = new RepeaterView { AutomationId = "QAEnvironmentList" };
            environmentsView.SetBinding(RepeaterView.ItemsSourceProperty, "Environments");
            Grid.SetRow(environmentsView, 1);
            Grid.SetColumn(environmentsView, 1);
            environmentsView.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(LoadEnvironmentTemplate));
            environmentGrid.Children.Add(environmentsView);

            var scrollContent = new FlexLayout { Direction = FlexDirection.Column };
            scrollContent.Children.Add(environmentGrid);

            var contentFrame = new Frame
            {
                Padding = new Thickness(0),
                HasShadow = false,
                IsClippedToBounds = true,
                CornerRadius = 0f,
                Content = new ScrollView { Content = scrollContent }
            };

            var contentLayout = new FlexLayout();
            FlexLayout.SetGrow(contentLayout, 1f);
            contentLayout.Children.Add(contentFrame);
            mainLayout.Children.Add(contentLayout);

            // Footer buttons
            var closeButton = new RadButton
            {
                Style = GetResource<Style>("FlatButtonGrayStyle"),
                Text = "Close",
                AutomationId = "QAEnvironmentClose"
            };
            closeButton.SetBinding(VisualElement.IsVisibleProperty, "CloseVisible");
            closeButton.SetBinding(Button.CommandProperty, "CloseCommand");

            var closeFrame = new Frame
            {
                Style = GetResource<Style>("CurvedFrameStyle"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Idiom(150d, 225d),
                HeightRequest = Idiom(40d, 60d),
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                Content = closeButton
            };

            var saveButton = new RadButton
            {
                Style = GetResource<Style>("FlatButtonGreenStyle"),
                Text = "Save",
                HeightRequest = Idiom(40d, 60d),
                AutomationId = "QAEnvironmentSave"
            };
            saveButton.SetBinding(VisualElement.IsEnabledProperty, "IsValid");
            saveButton.SetBinding(Button.CommandProperty, "SaveSettingsCommand");
            saveButton.Triggers.Add(new DataTrigger(typeof(RadButton))
            {
                Binding = new Binding("IsValid"),
                Value = "True",
                Setters = { new Setter { Property = VisualElement.OpacityProperty, Value = 1d } }
            });
            saveButton.Triggers.Add(new DataTrigger(typeof(RadButton))
            {
                Binding = new Binding("IsValid"),
                Value = "False",
                Setters = { new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 } }
            });
            saveButton.Triggers.Add(LandscapeTrigger(typeof(RadButton),
                new Setter { Property = VisualElement.HeightRequestProperty, Value = Idiom(35d, 55d) }));

            var saveFrame = new Frame
            {
                Style = GetResource<Style>("CurvedFrameStyle"),
                Margin = new Thickness(0, 0, 10, 0),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = Idiom(200d, 300d),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Content = saveButton
            };
            Grid.SetColumn(saveFrame, 1);

            var buttonGrid = new Grid
            {
                Padding = new Thickness(5),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) }
                }
            };
            buttonGrid.Children.Add(closeFrame);
            buttonGrid.Children.Add(saveFrame);

            var footerGrid = new Grid { Padding = new Thickness(5) };
            footerGrid.Children.Add(buttonGrid);

            var footerBorder = new RadBorder
            {
                BackgroundColor = Color.White,
                BorderColor = GetResource<Color>("LightGrayColor"),
                BorderThickness = new Thickness(0, 1, 0, 0),
                Content = footerGrid
            };
            mainLayout.Children.Add(footerBorder);

            // Busy indicator
            var busyLabel = new Label();
            busyLabel.SetBinding(Label.TextProperty, "MainBusyText");

            var loadingIndicator = new RadBusyIndicator { AutomationId = "LoadingIndicator" };
            loadingIndicator.SetValue(RadBusyIndicator.AnimationContentHeightRequestProperty, 100d);
            loadingIndicator.SetValue(RadBusyIndicator.AnimationContentWidthRequestProperty, 100d);
            loadingIndicator.SetValue(RadBusyIndicator.AnimationTypeProperty, AnimationType.Animation10);
            FlexLayout.SetGrow(loadingIndicator, 1f);
            loadingIndicator.AnimationContentColor = GetResource<Color>("DarkGrayColor");
            loadingIndicator.SetBinding(RadBusyIndicator.IsBusyProperty, "IsBusy");
            loadingIndicator.SetValue(RadBusyIndicator.BusyContentProperty, busyLabel);
            loadingIndicator.SetValue(RadBusyIndicator.BusyContentTemplateProperty, new ControlTemplate(LoadBusyContentTemplate));
            LoadingIndicator = loadingIndicator;

            var rootLayout = new AbsoluteLayout();
            rootLayout.Children.Add(mainLayout, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            rootLayout.Children.Add(loadingIndicator, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            Content = rootLayout;
        }

        private static DataTrigger LandscapeTrigger(Type targetType, params Setter[] setters)
        {
            var trigger = new DataTrigger(targetType)
            {
                Binding = new Binding("CurrentDeviceOrientation"),
                Value = "Landscape"
            };
            foreach (var setter in setters)
            {
                trigger.Setters.Add(setter);
            }
            return trigger;
        }

        private static T Idiom<T>(T phone, T tablet)
        {
            return new OnIdiom<T> { Phone = phone, Tablet = tablet };
        }

        private static T GetResource<T>(string key)
        {
            // A null application, a missing key or a value of another type all give default(T), so
            // a wrong lookup never throws.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is T typed)
            {
                return typed;
            }
            return default(T);
        }
    }
}
