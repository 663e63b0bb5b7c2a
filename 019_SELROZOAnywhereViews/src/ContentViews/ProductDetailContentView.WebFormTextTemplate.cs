/*
 * Builds the view for a single-line text web form field through a loader object instead of a
 * lambda. WebFormTextTemplate keeps the element it was created for, and its LoadDataTemplate
 * returns a new tree on every call. The layout matches the numeric field: caption and red required
 * marker on the left 4/10 of a 50-unit row, and a RadEntry bound two-way to DefValue on the right
 * 6/10. This field uses a text keyboard and RadFilterUTF16Behavior. Visibility follows
 * WebFormVisibilityConverter over Display and Options. Resource keys are resolved by walking up
 * from the owner element, then the application.
 */
using System;
using SELROZO.Anywhere.Views.Behaviors;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : global::Xamarin.Forms.ContentView
    {
        private sealed class WebFormTextTemplate
        {
            /// <summary>
            /// Starting point of every resource lookup; nothing else reads it.
            /// </summary>
            private readonly Element owner;

            internal WebFormTextTemplate(Element owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Each call returns a separate tree, so rows never share controls or bindings.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The root is created first; its Content is only assigned at the end, once the
                // whole tree is built.
                var root = new ContentView();

                var container = new StackLayout
                {
                    Padding = new Thickness(5d)
                };
                // The converter gets Display then Options.
                var visibilityBinding = new MultiBinding
                {
                    Converter = (IMultiValueConverter)FindResource("WebFormVisibilityConverter")
                };
                visibilityBinding.Bindings.Add(new Binding("Display"));
                visibilityBinding.Bindings.Add(new Binding("Options"));
                container.SetBinding(VisualElement.IsVisibleProperty, visibilityBinding);

                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });

                var captionStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var caption = new Label();
                caption.SetBinding(Label.TextProperty, "Label");
                caption.Style = (Style)FindResource("FieldLabel");
                caption.AutomationId = "WebFormTextLabel";
                captionStack.Children.Add(caption);

                var requiredIcon = new Label
                {
                    AutomationId = "WebFormTextAndShortTextRequiredIcon",
                    Text = "*",
                    TextColor = Color.Red
                };
                // The style is assigned after construction; the red TextColor set above is a local
                // value and stays in effect over the style.
                requiredIcon.Style = (Style)FindResource("FieldLabel");
                requiredIcon.SetBinding(VisualElement.IsVisibleProperty, "IsRequired");
                captionStack.Children.Add(requiredIcon);

                grid.Children.Add(captionStack);

                var entry = new RadEntry();
                Grid.SetColumn(entry, 1);
                // The two-way binding writes typed text back into DefValue.
                entry.SetBinding(RadEntry.TextProperty, new Binding("DefValue", BindingMode.TwoWay));
                entry.Style = (Style)FindResource("EntryStyle");
                entry.HorizontalOptions = LayoutOptions.FillAndExpand;
                entry.VerticalOptions = LayoutOptions.End;
                entry.Keyboard = Keyboard.Text;
                entry.AutomationId = "WebFormText";
                entry.Behaviors.Add(new RadFilterUTF16Behavior());
                // The entry sits in column 1 of the single row.
                grid.Children.Add(entry);

                container.Children.Add(grid);
                root.Content = container;
                return root;
            }

            /// <summary>
            /// Checks owner and then each Parent, nearest first, looking in each VisualElement's
            /// Resources; the application dictionary comes last. A miss returns null, including
            /// when there is no current application: the null-conditional calls skip the lookup and
            /// applicationValue stays null.
            /// </summary>
            private object FindResource(string key)
            {
                for (Element element = owner; element != null; element = element.Parent)
                {
                    if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out object value))
                    {
                        return value;
                    }
                }

                object applicationValue = null;
                Application.Current?.Resources?.TryGetValue(key, out applicationValue);
                return applicationValue;
            }
        }
    }
}
