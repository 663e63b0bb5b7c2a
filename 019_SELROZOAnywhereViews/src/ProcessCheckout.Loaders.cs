// The loaders that ProcessCheckout.InitializeComponent.cs's code-built InitializeComponent and the decompiled templates call by name
// (Load*Template, BusyContentTemplateLoader, SpecializedAmountTemplate, AmountTemplate, ReceiptItemTemplate, Create*Template, Pop):
// each hands on to the piece that holds its body. The payment-method step had no piece; its template is written here.
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout
    {
        // The application-selection template binds its close button through the page by this name.
        private ProcessCheckout Pop => this;

        /// <summary>
        /// The DataTemplate from CreateLoadingPaymentMethodsTemplate is instantiated right away, so
        /// each call yields a new view.
        /// </summary>
        private object LoadStartTemplate() => CreateLoadingPaymentMethodsTemplate().CreateContent();

        /// <summary>
        /// The Quest, cash and receipt loaders pass the page as both root and the only parentValues
        /// element. The shown Quest and receipt templates read resources through root and put their
        /// own views in front of these values for nested loaders.
        /// </summary>
        private object LoadQuestPaymentTemplate() => new QuestPaymentTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();

        /// <summary>
        /// CreditCardTemplate gets neither root nor parentValues.
        /// </summary>
        private object LoadCreditCardTemplate() => new CreditCardTemplate().LoadDataTemplate();

        private object LoadCheckTemplate() => CheckTemplate.CreateContent();

        private object LoadCashTemplate() => new CashPaymentTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();

        /// <summary>
        /// The signature step returns the view directly rather than instantiating a DataTemplate.
        /// </summary>
        private object LoadSignatureTemplate() => CreateSignaturePadView();

        private object LoadProcessPaymentTemplate() => CreateProcessingPaymentTemplate().CreateContent();

        private object LoadReceiptTemplate() => new ReceiptTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();

        private object LoadApplicationTemplate() => CreateApplicationSelectionTemplate().CreateContent();

        /// <summary>
        /// This wrapper returns the View from CreateCustomAmountTemplate typed as object.
        /// </summary>
        private static object CreateCheckAmountInputTemplate() => CreateCustomAmountTemplate();

        /// <summary>
        /// The ControlTemplate wraps the page's LoadDataTemplate method group, so that method runs
        /// once for each time the template is instantiated. Receipt rows use it as their busy
        /// content template.
        /// </summary>
        private ControlTemplate CreateReceiptBusyContentTemplate() => new ControlTemplate(LoadDataTemplate);

        /// <summary>
        /// Each list cell shows the Name of its bound item. nameof keeps the binding path in step
        /// with the ApplicationIdentifier property.
        /// </summary>
        private static DataTemplate CreateIdentifierItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new ListViewTextCell();
                cell.SetBinding(ListViewTextCell.TextProperty, nameof(CALNOREN.Card.Reader.Core.Models.ApplicationIdentifier.Name));
                return cell;
            });
        }

        // Payment-method step: one button per method the district accepts; each runs PaymentSelectionCommand.
        private object LoadPaymentMethodTemplate()
        {
            var layout = new StackLayout { Padding = new Thickness(20), Spacing = 15, VerticalOptions = LayoutOptions.Center };

            var amountLabel = new Label { HorizontalTextAlignment = TextAlignment.Center, AutomationId = "PaymentMethodAmount" };
            // The amount is formatted as currency for the current culture; for example, 12.5 under
            // en-US reads "Amount due: $12.50".
            amountLabel.SetBinding(Label.TextProperty, new Binding(nameof(PaymentMethodHandler.Amount), stringFormat: "Amount due: {0:C}"));
            layout.Children.Add(amountLabel);

            // Each button is visible only while its accepted flag is true. Its CommandParameter
            // carries the PaymentMethod, so a single command serves all three buttons.
            layout.Children.Add(CreatePaymentMethodButton("Credit Card", "CreditCardPaymentButton", PaymentMethod.Credit, "AcceptedPaymentMethods.IsCreditCardAccepted"));
            layout.Children.Add(CreatePaymentMethodButton("Cash", "CashPaymentButton", PaymentMethod.Cash, "AcceptedPaymentMethods.IsCashAccepted"));
            layout.Children.Add(CreatePaymentMethodButton("Check", "CheckPaymentButton", PaymentMethod.Check, "AcceptedPaymentMethods.IsCheckAccepted"));

            var closeButton = new Button { Text = "Cancel", AutomationId = "PaymentMethodCancelButton" };
            // source: this makes the path resolve against the page's own BindingContext rather
            // than the layout's inherited one.
            closeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.CloseCommand", source: this));
            layout.Children.Add(closeButton);

            return layout;
        }

        /// <summary>
        /// The bindings have no source, so both the command and acceptedPath (a dotted path such as
        /// "AcceptedPaymentMethods.IsCashAccepted") resolve on the button's inherited
        /// BindingContext.
        /// </summary>
        private static View CreatePaymentMethodButton(string text, string automationId, PaymentMethod method, string acceptedPath)
        {
            var button = new RadButton { Text = text, AutomationId = automationId, CommandParameter = method };
            button.SetBinding(Button.CommandProperty, nameof(PaymentMethodHandler.PaymentSelectionCommand));
            button.SetBinding(VisualElement.IsVisibleProperty, acceptedPath);
            return button;
        }

        /// <summary>
        /// Hands loading back to the page's LoadDataTemplate. root must be set before the template
        /// is loaded.
        /// </summary>
        private sealed class BusyContentTemplateLoader
        {
            internal object[] parentValues;
            internal ProcessCheckout root;

            internal object LoadDataTemplate() => root.LoadDataTemplate();
        }

        /// <summary>
        /// Instantiates the page's cash custom-amount template each time it is loaded.
        /// </summary>
        private sealed class SpecializedAmountTemplate
        {
            internal object[] parentValues;
            internal ProcessCheckout root;

            internal object LoadDataTemplate() => root.CreateCashCustomAmountTemplate().CreateContent();
        }

        /// <summary>
        /// Instantiates the page's cash amount template each time it is loaded.
        /// </summary>
        private sealed class AmountTemplate
        {
            internal object[] parentValues;
            internal ProcessCheckout root;

            internal object LoadDataTemplate() => root.CreateCashAmountTemplate().CreateContent();
        }

        /// <summary>
        /// ReceiptTemplate assigns root here before items render. Each load builds a new
        /// DataTemplate through CreateReceiptItemTemplate and instantiates it.
        /// </summary>
        private sealed class ReceiptItemTemplate
        {
            internal object[] parentValues;
            internal ProcessCheckout root;

            internal object LoadDataTemplate() => root.CreateReceiptItemTemplate().CreateContent();
        }
    }
}
