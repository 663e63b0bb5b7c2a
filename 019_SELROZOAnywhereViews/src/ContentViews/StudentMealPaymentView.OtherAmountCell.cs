/*
 * Builds the cell for the custom ("Other") meal amount: a bordered, tappable numeric entry. Its
 * colours, text, cursor position and commands bind to the view model on this view's parent, while
 * the selection trigger and the tap parameter bind to the list item itself. Focus and text events
 * on the entry are forwarded to view-model commands. A non-modal popup under the entry shows the
 * minimum and maximum amounts whenever the view model's MinMaxVisible opens it. The constructor
 * assigns this builder to the template selector as the custom-amount template.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Behaviors;
using SELROZO.Anywhere.Views.Effects;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class StudentMealPaymentView : ContentView
    {
        /// <summary>
        /// This checks this view's resources first, then the application's dictionary through its
        /// indexer, which throws KeyNotFoundException when the key is missing there too. Each call
        /// site also casts the result, so the stored value must have the cast type.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private object CreateOtherAmountCell()
        {
            // One converter instance formats the entry text and both popup amounts, so all three
            // show money the same way.
            var currencyConverter = (IValueConverter)FindResource("CurrencyConverter");

            var otherAmountBorder = new RadBorder
            {
                CornerRadius = new Thickness(5d),
                BorderThickness = new Thickness(1d)
            };
            // A binding with source this and a path through Parent.BindingContext reads the view
            // model of this view's parent, not the cell's item. These values stay unset until the
            // view has a parent whose binding context has the property.
            otherAmountBorder.SetBinding(RadBorder.BorderColorProperty, new Binding("Parent.BindingContext.OtherAmountBorderColor", source: this));
            otherAmountBorder.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Parent.BindingContext.OtherAmountBGColor", source: this));

            // The two triggers together give the border a thickness of 2 while the item's
            // IsSelected matches "True", and 1 while it matches "False".
            var selectedTrigger = new DataTrigger(typeof(RadBorder))
            {
                Binding = new Binding("IsSelected"),
                Value = "True"
            };
            selectedTrigger.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(2d) });
            otherAmountBorder.Triggers.Add(selectedTrigger);

            var notSelectedTrigger = new DataTrigger(typeof(RadBorder))
            {
                Binding = new Binding("IsSelected"),
                Value = "False"
            };
            notSelectedTrigger.Setters.Add(new Setter { Property = RadBorder.BorderThicknessProperty, Value = new Thickness(1d) });
            otherAmountBorder.Triggers.Add(notSelectedTrigger);

            var amountTapGesture = new TapGestureRecognizer();
            // The command comes from the parent view model, but the parameter path "." hands it
            // the tapped item itself.
            amountTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Parent.BindingContext.AmountTappedCommand", source: this));
            amountTapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            otherAmountBorder.GestureRecognizers.Add(amountTapGesture);

            // Tablets get font size 18 and every other idiom 11. The transparent background lets
            // the border's bound background colour show through.
            var otherAmountEntry = new RadEntry
            {
                WatermarkTextColor = Color.White,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.Idiom == TargetIdiom.Tablet ? 18d : 11d,
                Padding = new Thickness(0d),
                WatermarkText = "Other",
                BackgroundColor = Color.Transparent,
                Keyboard = Keyboard.Numeric,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = "CustomAmountEntry",
                FontFamily = "Roboto"
            };
            // The view model's OtherAmount is shown through the currency converter, for example 5
            // becomes "$5.00" under en-US.
            otherAmountEntry.SetBinding(RadEntry.TextProperty, new Binding("Parent.BindingContext.OtherAmount", converter: currencyConverter, source: this));
            otherAmountEntry.SetBinding(RadEntry.TextColorProperty, new Binding("Parent.BindingContext.OtherAmountTextColor", source: this));
            otherAmountEntry.SetValue(ReturnKeyTypeEffect.HasKeyTypeProperty, true);
            otherAmountEntry.SetValue(ReturnKeyTypeEffect.KeyTypeProperty, ReturnKeyTypes.Done);
            otherAmountEntry.SetBinding(RadEntry.CursorPositionProperty, new Binding("Parent.BindingContext.OtherAmountCursorPosition", source: this));

            // The Focused and Unfocused behaviours call the same OtherAmountFocusedCommand and
            // differ only in the string parameter they pass, "True" or "False".
            var focusedBehavior = new EventToCommandBehavior();
            focusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Focused");
            focusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("Parent.BindingContext.OtherAmountFocusedCommand", source: this));
            focusedBehavior.SetValue(EventToCommandBehavior.CommandParameterProperty, "True");
            otherAmountEntry.Behaviors.Add(focusedBehavior);

            var unfocusedBehavior = new EventToCommandBehavior();
            unfocusedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Unfocused");
            unfocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("Parent.BindingContext.OtherAmountFocusedCommand", source: this));
            unfocusedBehavior.SetValue(EventToCommandBehavior.CommandParameterProperty, "False");
            otherAmountEntry.Behaviors.Add(unfocusedBehavior);

            // Unlike the two focus behaviours, this one sets no CommandParameter.
            var textChangedBehavior = new EventToCommandBehavior();
            textChangedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
            textChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("Parent.BindingContext.OtherAmountChangedCommand", source: this));
            otherAmountEntry.Behaviors.Add(textChangedBehavior);

            otherAmountEntry.Behaviors.Add(new CurrencyBehavior());

            // A transparent border of zero thickness on the entry leaves the outer RadBorder as
            // the only visible frame.
            var entryBorderStyle = new BorderStyle();
            entryBorderStyle.SetValue(BorderStyle.BorderColorProperty, Color.Transparent);
            entryBorderStyle.SetValue(BorderStyle.BorderThicknessProperty, new Thickness(0d));
            otherAmountEntry.SetValue(RadEntry.BorderStyleProperty, entryBorderStyle);

            // The popup opens and closes with the view model's MinMaxVisible, fades in and out,
            // and sits below the entry.
            var minMaxPopup = new RadPopup();
            minMaxPopup.SetValue(RadPopup.PlacementProperty, PlacementMode.Bottom);
            minMaxPopup.SetBinding(RadPopup.IsOpenProperty, new Binding("Parent.BindingContext.MinMaxVisible", source: this));
            minMaxPopup.SetValue(RadPopup.AnimationTypeProperty, PopupAnimationType.Fade);
            // The handler runs on every property change of the popup, including each IsOpen change
            // driven by MinMaxVisible.
            minMaxPopup.PropertyChanged += MinMaxPopup_PropertyChanged;
            minMaxPopup.SetValue(RadPopup.IsModalProperty, false);

            // Both colours come from PrimaryBlueColor. A missing or non-Color resource makes the
            // cast throw while the cell is being created.
            var minMaxBorder = new RadBorder
            {
                CornerRadius = new Thickness(5d),
                BackgroundColor = (Color)FindResource("PrimaryBlueColor"),
                BorderColor = (Color)FindResource("PrimaryBlueColor")
            };

            // The padding is 10 on tablets and 5 on other idioms.
            var minMaxLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = Device.Idiom == TargetIdiom.Tablet ? new Thickness(10d) : new Thickness(5d)
            };

            var minLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            minLayout.Children.Add(new Label
            {
                Text = "Min:",
                TextColor = Color.White,
                Style = (Style)FindResource("MinMaxLabel"),
                AutomationId = "MealCardMinimumAmountLabel"
            });
            var minAmountLabel = new Label
            {
                Style = (Style)FindResource("MinMaxLabel"),
                AutomationId = "MealCardMinimumAmount"
            };
            // MinAmount and MaxAmount go through the same currency converter as the entry text.
            minAmountLabel.SetBinding(Label.TextProperty, new Binding("Parent.BindingContext.MinAmount", converter: currencyConverter, source: this));
            minLayout.Children.Add(minAmountLabel);
            minMaxLayout.Children.Add(minLayout);

            // A 1-by-5 box coloured with MinMaxTextColor separates the min group from the max
            // group.
            minMaxLayout.Children.Add(new BoxView
            {
                HeightRequest = 5d,
                WidthRequest = 1d,
                BackgroundColor = (Color)FindResource("MinMaxTextColor"),
                AutomationId = "MinMaxVerticalLine"
            });

            var maxLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            maxLayout.Children.Add(new Label
            {
                Text = "Max:",
                TextColor = Color.White,
                Style = (Style)FindResource("MinMaxLabel"),
                AutomationId = "MealCardMaxAmountLabel"
            });
            var maxAmountLabel = new Label
            {
                Style = (Style)FindResource("MinMaxLabel"),
                AutomationId = "MealCardMaxAmount"
            };
            maxAmountLabel.SetBinding(Label.TextProperty, new Binding("Parent.BindingContext.MaxAmount", converter: currencyConverter, source: this));
            maxLayout.Children.Add(maxAmountLabel);
            minMaxLayout.Children.Add(maxLayout);

            minMaxBorder.Content = minMaxLayout;
            minMaxPopup.SetValue(RadPopup.ContentProperty, minMaxBorder);
            // Setting RadPopup.PopupProperty attaches the popup to the entry, so the bottom
            // placement is measured from the entry.
            otherAmountEntry.SetValue(RadPopup.PopupProperty, minMaxPopup);

            var entryLayout = new StackLayout();
            entryLayout.Children.Add(otherAmountEntry);
            otherAmountBorder.Content = entryLayout;

            // The cell's binding context flows down to the border and its children. That context
            // is what the IsSelected triggers and the "." tap parameter read.
            return new ListViewTemplateCell { View = otherAmountBorder };
        }
    }
}
