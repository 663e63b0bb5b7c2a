/*
 * Builds the checkout signature panel in code: a header with a title and a close button, a
 * stretchable signature pad, and a row with Clear and Confirm buttons, stacked in a white column
 * inside a rounded border. Every command binding is a relative path, so it resolves against
 * whatever binding context the returned view inherits. The pad's stroke and clear events reach
 * that context through two event-to-command behaviors. Close and Confirm receive the pad instance
 * itself as their parameter, while Clear talks straight to the pad.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using SELROZO.Anywhere.Views.Behaviors;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        // Signature capture panel; its binding context is a SignatureHandler.
        private static View CreateSignaturePadView()
        {
            var signaturePad = new RadSignaturePad
            {
                StyleId = "SignaturePad",
                BackgroundColor = Color.Transparent
            };
            // Grow 1 makes the pad take whatever height the header and button row leave in the
            // 500-high column; those two keep their natural heights.
            FlexLayout.SetGrow(signaturePad, 1f);

            var strokeStartedBehavior = new EventToCommandBehavior();
            // The event is named by a plain string, so it must match the pad's event name exactly;
            // a misspelling is not caught at compile time.
            strokeStartedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "StrokeStarted");
            // The command is bound rather than set, so it follows the inherited binding context
            // and picks up SignatureStrokeStartedCommand once that context is assigned.
            strokeStartedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("SignatureStrokeStartedCommand"));
            signaturePad.Behaviors.Add(strokeStartedBehavior);

            var clearedBehavior = new EventToCommandBehavior();
            clearedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Cleared");
            clearedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("SignatureClearedCommand"));
            signaturePad.Behaviors.Add(clearedBehavior);

            var titleLabel = new Label
            {
                Text = "Signature Required",
                HorizontalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FontSize = 22d,
                FontFamily = "RobotoRegular"
            };

            // CommandParameter is the pad instance, so CloseSignaturePad receives the pad itself
            // rather than a value from the binding context.
            var closeButton = new RadButton
            {
                Text = "\uF00D",
                CommandParameter = signaturePad,
                HorizontalOptions = LayoutOptions.End,
                HorizontalContentAlignment = TextAlignment.End,
                VerticalContentAlignment = TextAlignment.Center,
                BackgroundColor = Color.Transparent,
                FontSize = 22d,
                TextColor = Color.Black,
                FontFamily = "FontAwesomeSolid"
            };
            // Column 1 is the 4* column of the header grid; the title stays in column 0 by
            // default.
            Grid.SetColumn(closeButton, 1);
            closeButton.SetBinding(Button.CommandProperty, new Binding("CloseSignaturePad"));

            // The 6*:4* split gives 60% and 40% of the width left after padding, e.g. a 750-wide
            // panel leaves 730, split into 438 and 292; the title's End alignment pushes its text
            // against the close column.
            var headerGrid = new Grid
            {
                Padding = new Thickness(10d),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) }
                }
            };
            headerGrid.Children.Add(titleLabel);
            headerGrid.Children.Add(closeButton);

            var clearButton = new RadButton
            {
                Text = "Clear",
                Padding = new Thickness(10d),
                HorizontalContentAlignment = TextAlignment.Start,
                BackgroundColor = Color.White,
                FontSize = 18d,
                TextColor = Color.Black,
                FontFamily = "RobotoRegular"
            };
            // Clear binds to the pad's own ClearCommand through an explicit source and bypasses
            // the binding context; the view model hears of a clear only through the Cleared
            // behavior attached above.
            clearButton.SetBinding(Button.CommandProperty, new Binding("ClearCommand", source: signaturePad));

            // The resource indexer and the Color cast both throw if BlueColor is missing from the
            // application resources or is not a Color, so this view cannot be built without it.
            var confirmButton = new RadButton
            {
                StyleId = "ConfirmButton",
                Text = "Confirm",
                CommandParameter = signaturePad,
                Padding = new Thickness(10d),
                HorizontalContentAlignment = TextAlignment.Start,
                BackgroundColor = (Color)Application.Current.Resources["BlueColor"],
                FontSize = 18d,
                TextColor = Color.White,
                FontFamily = "RobotoRegular"
            };
            // SaveSignatureCommand also receives the pad instance as its parameter.
            confirmButton.SetBinding(Button.CommandProperty, new Binding("SaveSignatureCommand"));
            // SignatureButtonEnabled decides whether Confirm can be pressed, and the visual states
            // below turn that into a color change.
            confirmButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("SignatureButtonEnabled"));

            // The visual state manager switches to states named "Normal" and "Disabled" in the
            // "CommonStates" group as IsEnabled changes, so renaming them stops the swap between
            // blue when enabled and BackgroundGrayColor when disabled.
            var normalState = new VisualState { Name = "Normal" };
            normalState.Setters.Add(new Setter
            {
                Property = VisualElement.BackgroundColorProperty,
                Value = Application.Current.Resources["BlueColor"]
            });

            var disabledState = new VisualState { Name = "Disabled" };
            disabledState.Setters.Add(new Setter
            {
                Property = VisualElement.BackgroundColorProperty,
                Value = Application.Current.Resources["BackgroundGrayColor"]
            });

            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            commonStates.States.Add(normalState);
            commonStates.States.Add(disabledState);
            VisualStateManager.GetVisualStateGroups(confirmButton).Add(commonStates);

            var buttonRow = new StackLayout
            {
                Spacing = 10d,
                Padding = new Thickness(10d),
                Orientation = StackOrientation.Horizontal
            };
            buttonRow.Children.Add(clearButton);
            buttonRow.Children.Add(confirmButton);

            // Column direction with SpaceBetween keeps the header at the top and the buttons at
            // the bottom, in the order of the Add calls below. WidthRequest is 750 on tablets and
            // 500 on phones, and -1, meaning no explicit request, on any other idiom.
            var content = new FlexLayout
            {
                Direction = FlexDirection.Column,
                BackgroundColor = Color.White,
                JustifyContent = FlexJustify.SpaceBetween,
                MinimumHeightRequest = 500d,
                MinimumWidthRequest = 500d,
                WidthRequest = Device.Idiom == TargetIdiom.Tablet ? 750d : Device.Idiom == TargetIdiom.Phone ? 500d : -1d,
                HeightRequest = 500d
            };
            content.Children.Add(headerGrid);
            content.Children.Add(signaturePad);
            content.Children.Add(buttonRow);

            // The border adds 10 of padding on each side, so the outer size is at least 20 larger
            // than the requests above, e.g. 770 wide on a tablet.
            return new RadBorder
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(10d),
                CornerRadius = new Thickness(30d),
                Content = content
            };
        }
    }
}
