/*
 * Builds the view tree for a custom amount entry that is used as a control template. The tree is a
 * bordered grid holding a numeric entry with a watermark label in the same cell. TemplateBindings
 * tie the entry's text and enabled state to the templated parent's Value and IsEnabled. Triggers
 * grey out the border and the text when the control is disabled, show the "Custom Amount"
 * watermark only while the entry is empty and unfocused, and clear the text when the bound
 * CheckPayment.AmountString is empty. Each call returns a new, independent tree.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        #region templates

        /// <summary>
        /// Static factory reached through CreateCheckAmountInputTemplate. It returns the outer
        /// RadBorder, whose content is the grid built below.
        /// </summary>
        private static View CreateCustomAmountTemplate()
        {
            var border = new RadBorder
            {
                BorderColor = Color.FromHex("#E9F0F3"),
                CornerRadius = new Thickness(4),
                Padding = new Thickness(10)
            };

            // The grid has no row or column definitions, so the watermark and the entry both sit
            // in cell 0,0. The label is added first and lies beneath the entry, showing through it
            // while visible.
            var grid = new Grid();

            var watermarkLabel = new Label { StyleId = "WatermarkLabel" };
            // The entry is created before the triggers because the watermark's bindings use it as
            // their source.
            var customInput = new NumericInputEntry { StyleId = "CustomInput" };

            // TemplateBinding resolves against the templated parent, so this background change
            // only works when the tree is hosted as a ControlTemplate's content.
            var disabledBorderTrigger = new DataTrigger(typeof(RadBorder))
            {
                Binding = new TemplateBinding("IsEnabled"),
                Value = false
            };
            disabledBorderTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#F6F6F6") });
            border.Triggers.Add(disabledBorderTrigger);

            watermarkLabel.Text = "Custom Amount";
            // The label is hidden by default, and only the MultiTrigger below makes it visible.
            watermarkLabel.IsVisible = false;
            watermarkLabel.VerticalTextAlignment = TextAlignment.Center;
            watermarkLabel.TextColor = Color.FromHex("#7F878C");
            watermarkLabel.HorizontalTextAlignment = TextAlignment.Start;
            watermarkLabel.FontFamily = "RobotoMedium";

            // Both conditions must hold. For example, empty text (Length 0) and no focus shows the
            // label, while typing "5" makes Length 1, fails the first condition and reverts the
            // label to hidden.
            var showWatermarkTrigger = new MultiTrigger(typeof(Label));
            showWatermarkTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("Text.Length", source: customInput), Value = 0 });
            showWatermarkTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsFocused", source: customInput), Value = false });
            showWatermarkTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            watermarkLabel.Triggers.Add(showWatermarkTrigger);

            // Focus hides the label even when the entry is empty, which keeps the watermark off
            // while the user types.
            var hideWatermarkTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsFocused", source: customInput),
                Value = true
            };
            hideWatermarkTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            watermarkLabel.Triggers.Add(hideWatermarkTrigger);

            grid.Children.Add(watermarkLabel);

            // The binding is OneWay, so typed text does not flow back into the parent's Value
            // through it.
            customInput.SetBinding(RadEntry.TextProperty, new TemplateBinding("Value", BindingMode.OneWay));
            customInput.SetValue(RadEntry.VerticalTextAlignmentProperty, TextAlignment.Center);
            customInput.SetValue(RadEntry.TextColorProperty, Color.Black);
            // The entry follows the parent's enabled state, which also drives the grey text
            // trigger below.
            customInput.SetBinding(VisualElement.IsEnabledProperty, new TemplateBinding("IsEnabled"));
            customInput.SetValue(RadEntry.FontFamilyProperty, "RobotoMedium");
            customInput.SetValue(RadEntry.HorizontalTextAlignmentProperty, TextAlignment.Start);
            customInput.SetValue(RadEntry.KeyboardProperty, Keyboard.Numeric);

            // This binding has no source, so it resolves against the entry's inherited
            // BindingContext. When CheckPayment.AmountString has length 0, the trigger forces the
            // entry's Text to "".
            var emptyAmountTrigger = new DataTrigger(typeof(NumericInputEntry))
            {
                Binding = new Binding("CheckPayment.AmountString.Length"),
                Value = 0
            };
            emptyAmountTrigger.Setters.Add(new Setter { Property = RadEntry.TextProperty, Value = "" });
            customInput.Triggers.Add(emptyAmountTrigger);

            var disabledInputTrigger = new DataTrigger(typeof(NumericInputEntry))
            {
                Binding = new TemplateBinding("IsEnabled"),
                Value = false
            };
            disabledInputTrigger.Setters.Add(new Setter { Property = RadEntry.TextColorProperty, Value = Color.FromHex("#A7A7A7") });
            customInput.Triggers.Add(disabledInputTrigger);

            // A zero-thickness BorderStyle removes the entry's own border, so only the outer
            // RadBorder frame is drawn.
            customInput.SetValue(RadEntry.BorderStyleProperty, new BorderStyle { BorderThickness = new Thickness(0) });

            grid.Children.Add(customInput);

            border.Content = grid;
            return border;
        }

        #endregion templates
    }
}
