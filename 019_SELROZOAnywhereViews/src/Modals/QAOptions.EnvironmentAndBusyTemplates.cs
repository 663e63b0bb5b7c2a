using System.CodeDom.Compiler;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class QAOptions : BaseContentPage<QAOptionsViewModel>
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private RadBusyIndicator LoadingIndicator;

        private static object FindTemplateResource(object[] parentValues, string key)
        {
            if (parentValues != null)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }
            }

            return Application.Current.Resources[key];
        }

        private sealed class EnvironmentItemTemplate
        {
            internal object[] parentValues;
            internal QAOptions root;

            public EnvironmentItemTemplate()
            {
            }

            internal object LoadDataTemplate()
            {
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ItemTappedCommand");

                var checkBox = new RadCheckBox
                {
                    Style = (Style)FindTemplateResource(parentValues, "CheckBoxStyle"),
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = "QAEnvironmentCheckboxes"
                };
                checkBox.SetBinding(RadCheckBox.IsCheckedProperty, "IsSelected", BindingMode.TwoWay);

                var label = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    FontFamily = (OnPlatform<string>)FindTemplateResource(parentValues, "RegularFont")
                };
                label.SetBinding(Label.TextProperty, "ApplicationEnvironment");
                label.FontSize = Device.Idiom == TargetIdiom.Phone
                    ? 14d
                    : Device.Idiom == TargetIdiom.Tablet
                        ? 21d
                        : (double)Label.FontSizeProperty.DefaultValue;

                var stackLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5d)
                };
                stackLayout.GestureRecognizers.Add(tapGestureRecognizer);
                stackLayout.Children.Add(checkBox);
                stackLayout.Children.Add(label);

                return new ContentView
                {
                    Content = stackLayout
                };
            }
        }

        private sealed class BusyOverlayTemplate
        {
            internal object[] parentValues;
            internal QAOptions root;

            public BusyOverlayTemplate()
            {
            }

            internal object LoadDataTemplate()
            {
                var background = new BoxView
                {
                    BackgroundColor = Color.White
                };
                background.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");

                var animationPresenter = new ContentPresenter();
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

                var busyContentPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyContentPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

                var stackLayout = new StackLayout();
                stackLayout.Children.Add(animationPresenter);
                stackLayout.Children.Add(busyContentPresenter);

                var frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Content = stackLayout
                };
                frame.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");

                var grid = new Grid();
                grid.Children.Add(background);
                grid.Children.Add(frame);

                return grid;
            }
        }
    }
}
