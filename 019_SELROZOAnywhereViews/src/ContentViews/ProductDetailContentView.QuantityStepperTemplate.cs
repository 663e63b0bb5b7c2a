/*
 * Builds a quantity stepper: a minus button, a numeric entry and a plus button in a three-column
 * grid. The button commands and the entry's read-only state use TemplateBindings, so they read
 * properties of the control this template is applied to. The entry's text binds two-way to
 * QuantityString on the binding context, and an EventToCommandBehavior connects its TextChanged
 * event to QuantityChangedCommand. Unlike the field templates, it returns the bare grid with no
 * visibility binding.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Views.Behaviors;
using SELROZO.Anywhere.Views.Effects;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        private sealed partial class QuantityStepperTemplate
        {
            /// <summary>
            /// Optional list that FindResource searches before the application resources; entries
            /// that are not VisualElements are skipped.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                // The side columns are fixed at 50 units and the middle column is star. In a
                // 300-unit-wide grid, the entry gets 300 − 50 − 50 − 2×10 spacing = 180 units.
                var grid = new Grid
                {
                    ColumnSpacing = 10d,
                    HeightRequest = 36d
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });

                var decreaseButton = new NumericInputButton();
                Grid.SetColumn(decreaseButton, 0);
                decreaseButton.TextColor = Color.White;
                decreaseButton.BackgroundColor = (Color)FindResource("GreenColor");
                // TemplateBinding targets the templated parent, not the BindingContext, so
                // DecreaseCommand must be a property of the control that uses this template.
                decreaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));
                decreaseButton.WidthRequest = GetButtonWidth();
                decreaseButton.Text = "-";
                decreaseButton.AutomationId = "QuantityDecreaseButton";
                grid.Children.Add(decreaseButton);

                var quantityEntry = new NumericInputEntry();
                Grid.SetColumn(quantityEntry, 1);
                // TwoWay: typing updates QuantityString, and changes to QuantityString refresh the
                // entry text.
                quantityEntry.SetBinding(RadEntry.TextProperty, new Binding("QuantityString", BindingMode.TwoWay));
                quantityEntry.Keyboard = Keyboard.Numeric;
                quantityEntry.SetValue(ReturnKeyTypeEffect.AddDoneButtonProperty, false);
                quantityEntry.SetValue(ReturnKeyTypeEffect.HasKeyTypeProperty, true);
                quantityEntry.SetValue(ReturnKeyTypeEffect.KeyTypeProperty, ReturnKeyTypes.Done);
                // InputTransparent makes the entry ignore touches while IsReadOnly is true,
                // without disabling or restyling it.
                quantityEntry.SetBinding(VisualElement.InputTransparentProperty, new TemplateBinding("IsReadOnly"));
                quantityEntry.FontFamily = "Roboto";
                quantityEntry.AutomationId = "QuantityEntry";

                // The behavior is configured with the event name TextChanged and a
                // QuantityChangedCommand taken from the binding context.
                var textChangedBehavior = new EventToCommandBehavior();
                textChangedBehavior.EventName = "TextChanged";
                textChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("QuantityChangedCommand"));
                quantityEntry.Behaviors.Add(textChangedBehavior);
                grid.Children.Add(quantityEntry);

                var increaseButton = new NumericInputButton();
                increaseButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));
                Grid.SetColumn(increaseButton, 2);
                increaseButton.WidthRequest = GetButtonWidth();
                increaseButton.Text = "+";
                increaseButton.AutomationId = "QuantityIncreaseButton";
                grid.Children.Add(increaseButton);

                return grid;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                // Returns null if there is no Application, no resource dictionary, or no entry
                // with the key.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                    return applicationValue;

                return null;
            }

            /// <summary>
            /// Phones get 35 and tablets 70. Any other idiom gets -1, the unset WidthRequest value,
            /// so the button keeps its natural width.
            /// </summary>
            private static double GetButtonWidth()
            {
                switch (Device.Idiom)
                {
                    case TargetIdiom.Phone:
                        return 35d;
                    case TargetIdiom.Tablet:
                        return 70d;
                    default:
                        return -1d;
                }
            }
        }
    }
}
