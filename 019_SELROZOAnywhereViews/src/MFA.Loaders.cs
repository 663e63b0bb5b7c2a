// The names MFA.InitializeComponent.cs's code-built InitializeComponent uses and no piece declared: the MFAPage field and the template
// loaders (VerificationTemplateLoader -> MFA.VerificationTemplate.cs, BusyContentTemplateLoader -> MFA.BusyContentTemplate.cs). The code-entry step
// (CodeTemplateLoader) had no piece; its template is written here from CodeStep and Verification.
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class MFA
    {
        /// <summary>
        /// InitializeComponent sets this to the page itself and also registers the page under the
        /// same name.
        /// </summary>
        private MFA MFAPage;

        /// <summary>
        /// Its LoadDataTemplate is assigned as the verification DataTemplate's loader. Each time
        /// the slide view realizes that step, it calls the page's LoadVerificationTemplate and gets
        /// a new view tree.
        /// </summary>
        private sealed class VerificationTemplateLoader
        {
            internal object[] parentValues;
            internal MFA root;

            internal object LoadDataTemplate() => root.LoadVerificationTemplate();
        }

        private sealed class BusyContentTemplateLoader
        {
            internal object[] parentValues;
            internal MFA root;

            /// <summary>
            /// CreateContent runs the ControlTemplate's factory, so each call yields a new stack
            /// bound to whichever busy indicator applies it.
            /// </summary>
            internal object LoadDataTemplate() => CreateBusyContentTemplate().CreateContent();
        }

        // Code step (CodeStep): the user types the code that was sent, then verifies it, asks for a new one or goes back.
        private sealed class CodeTemplateLoader
        {
            internal object[] parentValues;
            internal MFA root;

            /// <summary>
            /// Builds one code-entry view per realized step. Its bindings resolve against the
            /// step's binding context, apart from the resend button.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var layout = new StackLayout { Padding = new Thickness(30), Spacing = 12, VerticalOptions = LayoutOptions.Center };

                var header = new Label { HorizontalTextAlignment = TextAlignment.Center, AutomationId = "CodeSubHeader" };
                header.SetBinding(Label.TextProperty, nameof(CodeStep.SubHeader));
                layout.Children.Add(header);

                var maskedValue = new Label { HorizontalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold, AutomationId = "CodeSubHeaderMaskedValue" };
                maskedValue.SetBinding(Label.TextProperty, nameof(CodeStep.SubHeaderMaskedValue));
                layout.Children.Add(maskedValue);

                var codeEntry = new Entry { Placeholder = "Code", Keyboard = Keyboard.Numeric, AutomationId = "CodeEntry" };
                // The binding is two-way, so typed digits are written to Code on the step's
                // Verification object, and changes made there show in the entry.
                codeEntry.SetBinding(Entry.TextProperty, $"{nameof(CodeStep.Verification)}.{nameof(Verification.Code)}", BindingMode.TwoWay);
                layout.Children.Add(codeEntry);

                var invalidLabel = new Label { Text = "The code is not valid.", TextColor = Color.Red, AutomationId = "InvalidCodeLabel" };
                // The error text shows only while InvalidOTP is true.
                invalidLabel.SetBinding(VisualElement.IsVisibleProperty, $"{nameof(CodeStep.Verification)}.{nameof(Verification.InvalidOTP)}");
                layout.Children.Add(invalidLabel);

                var rememberLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                var rememberCheckBox = new CheckBox { AutomationId = "RememberDeviceCheckBox" };
                // Two-way, so the checkbox writes RememberMe on the same Verification object that
                // holds the code.
                rememberCheckBox.SetBinding(CheckBox.IsCheckedProperty, $"{nameof(CodeStep.Verification)}.{nameof(Verification.RememberMe)}", BindingMode.TwoWay);
                rememberLayout.Children.Add(rememberCheckBox);
                rememberLayout.Children.Add(new Label { Text = "Remember this device", VerticalTextAlignment = TextAlignment.Center });
                layout.Children.Add(rememberLayout);

                var verifyButton = new Button { Text = "Verify", AutomationId = "VerifyButton" };
                verifyButton.SetBinding(Button.CommandProperty, nameof(CodeStep.NextCommand));
                // The Verification object itself is passed to NextCommand, so the command receives
                // the entered code and the RememberMe choice together.
                verifyButton.SetBinding(Button.CommandParameterProperty, nameof(CodeStep.Verification));
                verifyButton.SetBinding(VisualElement.IsEnabledProperty, $"{nameof(CodeStep.Verification)}.{nameof(Verification.ShowVerifyButton)}");
                layout.Children.Add(verifyButton);

                var resendButton = new Button { Text = "Send a new code", AutomationId = "ResendCodeButton" };
                // The binding's source is the page, so ResendCommand is read from the page's
                // BindingContext rather than from the step.
                resendButton.SetBinding(Button.CommandProperty, new Binding($"BindingContext.{nameof(MFAViewModel.ResendCommand)}", source: root));
                layout.Children.Add(resendButton);

                var backButton = new Button { Text = "Back", AutomationId = "CodeBackButton" };
                // Back, like Verify, uses a command on the step object.
                backButton.SetBinding(Button.CommandProperty, nameof(CodeStep.BackCommand));
                layout.Children.Add(backButton);

                return layout;
            }
        }
    }
}
