/*
 * Builds the MFA page in code: the named page and busy indicator, a slide view whose steps use the
 * verification and code templates, and a loading overlay bound to IsLoading.
 */
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.TemplateSelectors;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
namespace SELROZO.Anywhere.Views
{
    public partial class MFA : BaseContentPage<MFAViewModel>
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            var isTablet = Device.Idiom == TargetIdiom.Tablet;
            var isIos = Device.RuntimePlatform == Device.iOS;

            var absoluteLayout = new AbsoluteLayout();
            var loadingIndicator = new RadBusyIndicator();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("MFAPage", this);
            if (StyleId == null)
            {
                StyleId = "MFAPage";
            }
            nameScope.RegisterName("LoadingIndicator", loadingIndicator);
            if (loadingIndicator.StyleId == null)
            {
                loadingIndicator.StyleId = "LoadingIndicator";
            }
            MFAPage = this;
            LoadingIndicator = loadingIndicator;

            var resources = new ResourceDictionary();
            Resources = resources;

            var loginEntryStyle = new Style(typeof(CustomEntry));
            loginEntryStyle.Setters.Add(new Setter { Property = Entry.TextColorProperty, Value = Application.Current.Resources["PrimaryBlackTextColor"] });
            loginEntryStyle.Setters.Add(new Setter { Property = Entry.PlaceholderColorProperty, Value = Application.Current.Resources["PlaceholderGrayTextColor"] });
            loginEntryStyle.Setters.Add(new Setter { Property = Entry.FontSizeProperty, Value = 16d });
            loginEntryStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 40d });
            loginEntryStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(1, 0, 0, 0) });
            loginEntryStyle.Setters.Add(new Setter { Property = Entry.FontFamilyProperty, Value = "Roboto" });
            loginEntryStyle.Setters.Add(new Setter { Property = InputView.KeyboardProperty, Value = Keyboard.Plain });
            loginEntryStyle.Setters.Add(new Setter { Property = Entry.IsTextPredictionEnabledProperty, Value = false });
            loginEntryStyle.Setters.Add(new Setter { Property = InputView.IsSpellCheckEnabledProperty, Value = false });
            loginEntryStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            resources.Add("LoginEntryStyle", loginEntryStyle);

            var templateSelector = new MFADataTemplateSelector();

            var verificationTemplate = new DataTemplate();
            ((IDataTemplate)verificationTemplate).LoadTemplate = new VerificationTemplateLoader
            {
                parentValues = new object[] { verificationTemplate, templateSelector, resources, this },
                root = this
            }.LoadDataTemplate;
            templateSelector.VerificationTemplate = verificationTemplate;

            var codeTemplate = new DataTemplate();
            ((IDataTemplate)codeTemplate).LoadTemplate = new CodeTemplateLoader
            {
                parentValues = new object[] { codeTemplate, templateSelector, resources, this },
                root = this
            }.LoadDataTemplate;
            templateSelector.CodeTemplate = codeTemplate;

            resources.Add("MFATemplate", templateSelector);

            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetTabBarIsVisible(this, false);
            Shell.SetPresentationMode(this, PresentationMode.ModalAnimated);
            BackgroundColor = Color.White;
            AutomationId = "MFAModal";

            var slideView = new RadSlideView
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                IsSwipingEnabled = false,
                IsInfiniteScrollingEnabled = false,
                ShowButtons = false,
                ShowIndicators = false,
                ItemTemplateSelector = templateSelector
            };
            Grid.SetRow(slideView, 1);
            Grid.SetColumn(slideView, 1);
            slideView.SetBinding(RadSlideView.SelectedIndexProperty, nameof(MFAViewModel.SelectedStep));
            slideView.SetBinding(RadSlideView.ItemsSourceProperty, nameof(MFAViewModel.Steps));

            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(isTablet ? (isIos ? 464 : 550) : (isIos ? 340 : 360)) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.Children.Add(slideView);

            var scrollView = new ScrollView
            {
                Content = grid
            };
            RelativeLayout.SetWidthConstraint(scrollView, Constraint.RelativeToParent(parent => parent.Width));
            RelativeLayout.SetHeightConstraint(scrollView, Constraint.RelativeToParent(parent => parent.Height));

            var relativeLayout = new RelativeLayout
            {
                BackgroundColor = (Color)Application.Current.Resources["PrimaryLightBlueBackgroundColor"]
            };
            AbsoluteLayout.SetLayoutFlags(relativeLayout, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(relativeLayout, new Rectangle(0, 0, 1, 1));
            ((Layout<View>)relativeLayout).Children.Add(scrollView);
            absoluteLayout.Children.Add(relativeLayout);

            AbsoluteLayout.SetLayoutFlags(loadingIndicator, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(loadingIndicator, new Rectangle(0.5, 0.5, -1, -1));
            loadingIndicator.AutomationId = "LoadingIndicator";
            loadingIndicator.AnimationContentHeightRequest = isTablet ? 100 : 50;
            loadingIndicator.AnimationContentWidthRequest = isTablet ? 100 : 50;
            loadingIndicator.AnimationType = AnimationType.Animation10;
            loadingIndicator.AnimationContentColor = (Color)Application.Current.Resources["DarkGrayColor"];
            loadingIndicator.SetBinding(RadBusyIndicator.IsBusyProperty, nameof(MFAViewModel.IsLoading));
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(MFAViewModel.IsLoading));

            var busyContentTemplate = new ControlTemplate();
            ((IDataTemplate)busyContentTemplate).LoadTemplate = new BusyContentTemplateLoader
            {
                parentValues = new object[] { busyContentTemplate, loadingIndicator, absoluteLayout, this },
                root = this
            }.LoadDataTemplate;
            loadingIndicator.SetValue(RadBusyIndicator.BusyContentTemplateProperty, busyContentTemplate);
            absoluteLayout.Children.Add(loadingIndicator);

            Content = absoluteLayout;
        }
    }
}
