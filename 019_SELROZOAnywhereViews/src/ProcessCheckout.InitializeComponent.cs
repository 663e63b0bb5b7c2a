/*
 * Builds the checkout page in code as a translucent modal holding a rounded white 375 by 600 card,
 * whose non-swipeable slide view shows the slide at Mediator.Step from Mediator.Handlers, using
 * per-step templates.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Converters;
using SELROZO.Anywhere.Views.Effects;
using SELROZO.Anywhere.Views.TemplateSelectors;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        private void InitializeComponent()
        {
            var checkoutTemplateSelector = new CheckoutTemplateSelector
            {
                StartTemplate = new DataTemplate(LoadStartTemplate),
                QuestPaymentTemplate = new DataTemplate(LoadQuestPaymentTemplate),
                PaymentMethodTemplate = new DataTemplate(LoadPaymentMethodTemplate),
                CreditCardTemplate = new DataTemplate(LoadCreditCardTemplate),
                CheckTemplate = new DataTemplate(LoadCheckTemplate),
                CashTemplate = new DataTemplate(LoadCashTemplate),
                SignatureTemplate = new DataTemplate(LoadSignatureTemplate),
                ProcessPaymentTemplate = new DataTemplate(LoadProcessPaymentTemplate),
                ReceiptTemplate = new DataTemplate(LoadReceiptTemplate),
                ErrorTemplate = new DataTemplate(LoadErrorTemplate),
                ApplicationTemplate = new DataTemplate(LoadApplicationTemplate)
            };

            Resources = new ResourceDictionary
            {
                { "CurrencyConverter", new CurrencyConverter() },
                { "NullValueConverter", new NullValueBoolConverter() },
                { "BooleanNegationConverter", new BooleanNegationConverter() },
                { "CreditCardOpacityConverter", new CreditCardOpacityConverter() },
                { "CheckoutTemplateSelector", checkoutTemplateSelector }
            };

            BackgroundColor = Color.FromHex("#6F000000");
            Shell.SetPresentationMode(this, PresentationMode.ModalNotAnimated);

            var grid = new Grid
            {
                HeightRequest = 375,
                WidthRequest = 600,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            grid.SetValue(RoundCornersEffect.CornerRadiusProperty, 20);

            AddStepTrigger(grid, "2", Device.RuntimePlatform == Device.Android ? 575d : 525d, 600);
            AddStepTrigger(grid, "3", 400, 600);
            AddStepTrigger(grid, "4", 340, 600);
            AddStepTrigger(grid, "5", 400, 450);
            AddStepTrigger(grid, "6", 500, 460);
            AddStepTrigger(grid, "7", 625, 460);
            AddStepTrigger(grid, "8", 375, 600);
            AddStepTrigger(grid, "9", 600, 460);

            var slideView = new RadSlideView
            {
                IsSwipingEnabled = false,
                IsInfiniteScrollingEnabled = false,
                HeightRequest = 375,
                WidthRequest = 600,
                ShowButtons = false,
                ShowIndicators = false
            };
            slideView.SetBinding(RadSlideView.SelectedIndexProperty, "Mediator.Step");
            slideView.SetBinding(RadSlideView.ItemsSourceProperty, "Mediator.Handlers");
            slideView.ItemTemplateSelector = checkoutTemplateSelector;

            grid.Children.Add(slideView);
            Content = grid;
        }

        /// <summary>
        /// Compares Mediator.Step with the step string; for example, "5" sizes the card 400 high by
        /// 450 wide, and when no trigger matches, the card returns to 375 by 600.
        /// </summary>
        private static void AddStepTrigger(Grid grid, string step, double height, double width)
        {
            var trigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("Mediator.Step"),
                Value = step
            };
            trigger.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = height });
            trigger.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = width });
            grid.Triggers.Add(trigger);
        }
    }
}
