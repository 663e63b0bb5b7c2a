/*
 * Builds the scanner setup page in code: a header, a non-swipeable slide view whose three step
 * templates are chosen per item and moved by the bound SelectedIndex, and a footer with step
 * buttons. Helpers give landscape triggers, per-idiom values and application resources.
 */
namespace SELROZO.Anywhere.Views.Modals
{
    using System;
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.ViewModels;
    using SELROZO.Anywhere.Views.Effects;
    using SELROZO.Anywhere.Views.TemplateSelectors;
    using Telerik.XamarinForms.Input;
    using Telerik.XamarinForms.Primitives;
    using Xamarin.Forms;

    public partial class ScannerConfigModal : BaseContentPage<ScannerConfigViewModel>
    {
        public ScannerConfigModal()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            // the root's name: the status step's Back and Close buttons bind through it
            var nameScope = Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("ScannerConfig", this);
            this.ScannerConfig = this;
            if (this.StyleId == null)
            {
                this.StyleId = "ScannerConfig";
            }

            var grayLabel = new Style(typeof(Label));
            grayLabel.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetResource<object>("RegularFont") });
            if (Device.RuntimePlatform == Device.Android)
            {
                grayLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#8E8E93") });
            }

            this.Resources = new ResourceDictionary { { "GrayLabel", grayLabel } };

            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetTabBarIsVisible(this, false);
            Shell.SetPresentationMode(this, PresentationMode.ModalAnimated);

            var rootLayout = new FlexLayout
            {
                Direction = FlexDirection.Column,
                BackgroundColor = GetResource<Color>("PrimaryBlueColor")
            };
            rootLayout.SetBinding(SafeArea.HasSafeAreaProperty, "HasSafeArea");
            rootLayout.SetValue(SafeArea.IgnoreBottomPaddingProperty, false);
            rootLayout.Triggers.Add(CreateLandscapeTrigger(
                typeof(FlexLayout),
                new Setter
                {
                    Property = Xamarin.Forms.Layout.PaddingProperty,
                    Value = ByIdiom(
                        Device.RuntimePlatform == Device.iOS ? new Thickness(0, 0, 0, 20) : new Thickness(0),
                        new Thickness(0, 20, 0, 0))
                }));

            var demoModeHeader = new HeaderTemplate
            {
                HeaderTitle = "Demo Mode",
                AutomationId = "ScannerDemoModeLabel"
            };
            // the header's control template is kept in the header's own resources, not the application's
            demoModeHeader.ControlTemplate = (ControlTemplate)demoModeHeader.Resources["HeaderControlTemplate"];
            demoModeHeader.SetBinding(VisualElement.IsVisibleProperty, "ShowDemoMode");
            rootLayout.Children.Add(demoModeHeader);

            var headerBar = new StackLayout
            {
                BackgroundColor = GetResource<Color>("PrimaryBlueColor"),
                Spacing = 10,
                Padding = new Thickness(10, 0, 10, 10),
                Orientation = StackOrientation.Horizontal
            };

            var closeIcon = new Label
            {
                Text = "\uF00D",
                Padding = new Thickness(0, 0, 10, 0),
                TextColor = Color.White,
                Style = GetResource<Style>("IconLabel"),
                AutomationId = "ScannerCloseIcon"
            };
            closeIcon.Triggers.Add(CreateLandscapeTrigger(
                typeof(Label),
                new Setter { Property = Label.FontSizeProperty, Value = ByIdiom(14d, 21d) }));
            var closeTap = new TapGestureRecognizer();
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "CloseCommand");
            closeIcon.GestureRecognizers.Add(closeTap);
            headerBar.Children.Add(closeIcon);

            var scannerIconBorder = new RadBorder
            {
                BackgroundColor = GetResource<Color>("SecondaryBlueColor"),
                Margin = new Thickness(20, 0),
                HeightRequest = ByIdiom(38d, 47d),
                WidthRequest = ByIdiom(38d, 47d),
                VerticalOptions = LayoutOptions.Center,
                CornerRadius = ByIdiom(new Thickness(19), new Thickness(23.5))
            };
            scannerIconBorder.Triggers.Add(CreateLandscapeTrigger(
                typeof(RadBorder),
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ByIdiom(30d, 40d) },
                new Setter { Property = VisualElement.WidthRequestProperty, Value = ByIdiom(30d, 40d) },
                new Setter { Property = RadBorder.CornerRadiusProperty, Value = ByIdiom(new Thickness(15), new Thickness(22.5)) }));

            var scannerIcon = new Label
            {
                Text = "\uF488",
                Style = GetResource<Style>("IconLabel"),
                AutomationId = "ScannerIcon"
            };
            scannerIcon.Triggers.Add(CreateLandscapeTrigger(
                typeof(Label),
                new Setter { Property = Label.FontSizeProperty, Value = ByIdiom(14d, 21d) }));
            scannerIconBorder.Content = scannerIcon;
            headerBar.Children.Add(scannerIconBorder);

            var headerLabel = new Label
            {
                Text = "Scanner Configuration",
                Style = GetResource<Style>("HeaderLabel"),
                AutomationId = "ScannerPageHeaderLabel"
            };
            headerLabel.Triggers.Add(CreateLandscapeTrigger(
                typeof(Label),
                new Setter { Property = Label.FontSizeProperty, Value = ByIdiom(14d, 21d) }));
            headerBar.Children.Add(headerLabel);
            rootLayout.Children.Add(headerBar);

            var stepsContainer = new FlexLayout
            {
                BackgroundColor = Color.WhiteSmoke
            };
            FlexLayout.SetGrow(stepsContainer, 1f);

            var stepsGrid = new Grid
            {
                Padding = new Thickness(20)
            };
            stepsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            stepsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var stepsSlideView = new RadSlideView
            {
                IsInfiniteScrollingEnabled = false,
                WidthRequest = 10000,
                IsSwipingEnabled = false,
                ShowIndicators = false,
                ShowButtons = false,
                ItemTemplateSelector = new SocketMobileTemplateSelector
                {
                    Step1Template = new DataTemplate(this.LoadStep1Template),
                    Step2Template = new DataTemplate(this.LoadStep2Template),
                    Step3Template = new DataTemplate(this.LoadStep3Template)
                }
            };
            Grid.SetRow(stepsSlideView, 0);
            Grid.SetColumn(stepsSlideView, 0);
            stepsSlideView.SetBinding(RadSlideView.ItemsSourceProperty, "ScannerSteps");
            stepsSlideView.SetBinding(RadSlideView.SelectedIndexProperty, "SelectedIndex");
            stepsSlideView.SetValue(TemplatedView.ControlTemplateProperty, new ControlTemplate(this.LoadSlideViewControlTemplate));
            stepsGrid.Children.Add(stepsSlideView);
            stepsContainer.Children.Add(stepsGrid);
            rootLayout.Children.Add(stepsContainer);

            var footerBorder = new RadBorder
            {
                BackgroundColor = Color.White,
                BorderColor = GetResource<Color>("LightGrayColor"),
                BorderThickness = new Thickness(0, 1, 0, 0),
                Padding = new Thickness(0, 20)
            };

            var navigationBar = new StackLayout
            {
                Padding = new Thickness(20, 0),
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };

            var stepBackButton = new RadButton
            {
                BackgroundColor = GetResource<Color>("PrimaryBlueColor"),
                Text = "\uF053",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                FontFamily = (string)GetResource<OnPlatform<string>>("IconsFont"),
                TextColor = Color.White,
                WidthRequest = 50,
                HeightRequest = 50,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                AutomationId = "StepBackButton"
            };
            stepBackButton.SetValue(Button.CornerRadiusProperty, 25);
            stepBackButton.SetBinding(Button.CommandProperty, "StepBack");
            stepBackButton.SetBinding(VisualElement.IsVisibleProperty, "CurrentStep.BackVisible");
            navigationBar.Children.Add(stepBackButton);

            var stepForwardButton = new RadButton
            {
                BackgroundColor = GetResource<Color>("PrimaryBlueColor"),
                Text = "\uF054",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                FontFamily = (string)GetResource<OnPlatform<string>>("IconsFont"),
                TextColor = Color.White,
                WidthRequest = 50,
                HeightRequest = 50,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                AutomationId = "StepForwardButton"
            };
            stepForwardButton.SetValue(Button.CornerRadiusProperty, 25);
            stepForwardButton.SetBinding(Button.CommandProperty, "StepForward");
            stepForwardButton.SetBinding(VisualElement.IsVisibleProperty, "CurrentStep.NextVisible");

            var invalidStepTrigger = new DataTrigger(typeof(RadButton))
            {
                Binding = new Binding("CurrentStep.IsValid"),
                Value = "false"
            };
            invalidStepTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = GetResource<Color>("LightGrayColor") });
            stepForwardButton.Triggers.Add(invalidStepTrigger);
            navigationBar.Children.Add(stepForwardButton);

            footerBorder.Content = navigationBar;
            rootLayout.Children.Add(footerBorder);

            this.Content = rootLayout;
        }

        /// <summary>
        /// The trigger applies every given setter while the bound CurrentDeviceOrientation reads
        /// "Landscape". With no setters it changes nothing.
        /// </summary>
        private static DataTrigger CreateLandscapeTrigger(Type targetType, params Setter[] setters)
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

        /// <summary>
        /// The return converts at once through OnIdiom's implicit conversion, so the device idiom
        /// is fixed into the value when the page is built.
        /// </summary>
        private static T ByIdiom<T>(T phone, T tablet)
        {
            return new OnIdiom<T> { Phone = phone, Tablet = tablet };
        }

        private static T GetResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }
    }
}
