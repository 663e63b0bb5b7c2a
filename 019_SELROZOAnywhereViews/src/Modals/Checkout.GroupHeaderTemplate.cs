/*
 * Builds the header row shown for each group in the checkout list: an icon column sized to its
 * glyph and a title column taking the rest of the width, on a gray background. The icon shows one
 * glyph, and a data trigger swaps in a second one whenever the group's IsExpanded value matches
 * "false", so the row reflects whether the group is open. The title text comes from the group's
 * Key. Font families and the background color are set as dynamic resources, so they follow changes
 * to the IconsFont, MediumFont and BackgroundGrayColor keys after the row has been built.
 */
namespace SELROZO.Anywhere.Views.Modals
{
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.ViewModels;
    using SELROZO.Anywhere.Views.Effects;
    using Telerik.XamarinForms.Primitives;
    using Telerik.XamarinForms.DataControls.ListView;
    using Telerik.XamarinForms.DataControls;
    using Xamarin.Forms;
    using Telerik.XamarinForms.Input.NumericInput;
    using Telerik.XamarinForms.Input;
    using SELROZO.Anywhere.Views.ContentViews;
    
    public partial class Checkout : BaseContentPage<CheckoutViewModel>
    {
        private sealed partial class GroupHeaderTemplate
        {
            internal object LoadDataTemplate()
            {
                var expandIcon = new Label
                {
                    Text = "\uF078",
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = new OnIdiom<double> { Phone = 16, Tablet = 28 },
                    TextColor = Color.Black,
                    Triggers =
                    {
                        new DataTrigger(typeof(Label))
                        {
                            // The trigger reads IsExpanded from the group bound to the header; the
                            // setter holds only while the value matches, and the base Text returns
                            // after that.
                            Binding = new Binding("IsExpanded"),
                            Value = "false",
                            Setters =
                            {
                                new Setter
                                {
                                    Property = Label.TextProperty,
                                    Value = "\uF054",
                                },
                            },
                        },
                    },
                };
                // A dynamic resource, unlike a one-time lookup, keeps following the IconsFont key
                // if the dictionary entry is later replaced.
                expandIcon.SetDynamicResource(Label.FontFamilyProperty, "IconsFont");

                var iconLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        expandIcon,
                    },
                };
                Grid.SetColumn(iconLayout, 0);

                var titleLabel = new Label
                {
                    FontSize = new OnIdiom<double> { Phone = 16, Tablet = 28 },
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(10, 0, 0, 0),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                };
                // Key is the value the items of the group share, shown as the group title.
                titleLabel.SetBinding(Label.TextProperty, "Key");
                titleLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");

                var titleLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        titleLabel,
                    },
                };
                Grid.SetColumn(titleLayout, 1);

                // The left padding of 20 indents the icon, with no padding on the right; the
                // second column has no width set, so it takes the default star share of the rest
                // of the row.
                var header = new Grid
                {
                    ColumnSpacing = 4,
                    RowSpacing = 0,
                    Padding = new Thickness(20, 10, 0, 10),
                    IsEnabled = false,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition(),
                    },
                };
                header.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundGrayColor");
                header.Children.Add(iconLayout);
                header.Children.Add(titleLayout);

                return header;
            }
        }
    }
}
