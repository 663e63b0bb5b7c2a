/*
 * Builds the first step of the end-of-day wizard, where the user picks either the whole day or one
 * shift to close out. LoadDataTemplate returns a new scroll view on each call. Its bindings name
 * no source, so CloseoutAllShifts, ShiftUsers, SelectedShiftUser and CurrentDeviceOrientation are
 * read from the binding context the view inherits. The switch and the drop-down write their values
 * back, and data triggers on CloseoutAllShifts lock the drop-down and swap the hint icon and text.
 * Three private helpers let the nested initializers set a grid column inline, parse column
 * definitions from text and choose an iOS or Android value.
 */
using FFImageLoading.Svg.Forms;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.StyleControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
        private sealed partial class SetupStepTemplate
        {
            /// <summary>
            /// Colors, styles and fonts are read from Application.Current.Resources once, while the
            /// tree is built, so later changes to those resources do not reach these views; a
            /// missing key throws here.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // AutomationId values such as UnreconciledShiftsToggle name elements for UI
                // automation, so tests that look them up depend on the exact strings; the
                // SwitchStyle resource must hold a Style or the cast throws.
                var closeoutAllShiftsSwitch = new Switch
                {
                    Margin = new Thickness(5, 5, 0, 0),
                    HorizontalOptions = LayoutOptions.Start,
                    AutomationId = "UnreconciledShiftsToggle",
                    Style = (Style)Application.Current.Resources["SwitchStyle"],
                };
                // Two-way, so toggling the switch writes CloseoutAllShifts back to the binding
                // context, and a change made there moves the switch; the drop-down trigger and
                // both hint triggers below watch this same property.
                closeoutAllShiftsSwitch.SetBinding(Switch.IsToggledProperty, new Binding { Path = "CloseoutAllShifts", Mode = BindingMode.TwoWay });

                // The drop-down is built before the tree so it can be bound and given a column
                // here, then placed by reference in the small grid further down. Items are shown
                // by their Name property, and both icons are drawn with the FontAwesomeSolid
                // family, one on the left and one on the right.
                var shiftUsersDropDown = new DropDown
                {
                    WatermarkText = "No Shift Selected",
                    WatermarkTextColor = (Color)Application.Current.Resources["ThirdTextColor"],
                    DisplayMemberPath = "Name",
                    AutomationId = "ShiftUsersListBox",
                    VerticalOptions = LayoutOptions.End,
                    Icon1Position = IconPosition.Left,
                    Icon1 = "\uf4fd",
                    Icon2Position = IconPosition.Right,
                    Icon2 = "\uf0d7",
                    IconFontFamily = "FontAwesomeSolid",
                    IconColor = (Color)Application.Current.Resources["PrimaryBlackColor"],
                    Triggers =
                    {
                        new DataTrigger(typeof(DropDown))
                        {
                            // While CloseoutAllShifts matches "true", the drop-down is disabled
                            // and restyled with a darker watermark and icon color, the light icon
                            // font and a light background; when it stops matching, each setter is
                            // undone and the values set above come back.
                            Binding = new Binding {
                                Path = "CloseoutAllShifts",
                            },
                            Value = "true",
                            Setters =
                            {
                                new Setter { Property = VisualElement.IsEnabledProperty, Value = false },
                                new Setter { Property = DropDown.WatermarkTextColorProperty, Value = (Color)Application.Current.Resources["PrimaryBlackTextColor"] },
                                new Setter { Property = DropDown.IconFontFamilyProperty, Value = "FontAwesomeLight" },
                                new Setter { Property = DropDown.IconColorProperty, Value = (Color)Application.Current.Resources["PrimaryBlackTextColor"] },
                                new Setter { Property = VisualElement.BackgroundColorProperty, Value = (Color)Application.Current.Resources["LightBackgroundColor"] },
                            },
                        },
                    },
                };
                // ShiftUsers supplies the list of choices; the two-way SelectedShiftUser binding
                // writes the picked item back, and a value set on the binding context shows as the
                // selection here.
                shiftUsersDropDown.SetBinding(DropDown.ItemsSourceProperty, new Binding { Path = "ShiftUsers" });
                shiftUsersDropDown.SetBinding(DropDown.SelectedItemProperty, new Binding { Path = "SelectedShiftUser", Mode = BindingMode.TwoWay });
                // Column 1 is the 9* column of the small grid built further down; that grid's
                // columns 0 and 2 hold no children.
                Grid.SetColumn(shiftUsersDropDown, 1);

                // Root column widths are fixed per idiom when these objects are built: a phone
                // gets Auto, *, Auto and a tablet 2*, 6*, 2*, so on a tablet the middle content
                // column takes 6 of 10 parts, 60% of the width.
                return new ScrollView
                {
                    Content = new Grid
                    {
                        ColumnDefinitions =
                        {
                            new ColumnDefinition { Width = new OnIdiom<GridLength> { Phone = GridLength.Auto, Tablet = new GridLength(2, GridUnitType.Star) } },
                            new ColumnDefinition { Width = new OnIdiom<GridLength> { Phone = GridLength.Star, Tablet = new GridLength(6, GridUnitType.Star) } },
                            new ColumnDefinition { Width = new OnIdiom<GridLength> { Phone = GridLength.Auto, Tablet = new GridLength(2, GridUnitType.Star) } },
                        },
                        Triggers =
                        {
                            new DataTrigger(typeof(Grid))
                            {
                                // In portrait this trigger replaces the column set; when the
                                // orientation no longer matches "Portrait", the setter is undone
                                // and the widths from the initializer above return.
                                Binding = new Binding {
                                    Path = "CurrentDeviceOrientation",
                                },
                                Value = "Portrait",
                                Setters =
                                {
                                    new Setter
                                    {
                                        // The explicit cast runs OnIdiom's conversion at once, so
                                        // the idiom is chosen a single time here. A phone gets
                                        // Auto, *, Auto, the same as the default, and an iOS
                                        // tablet gets 2*, 6*, 2*, also unchanged; only an Android
                                        // tablet in portrait switches its side columns to Auto, so
                                        // the middle star column takes whatever width they do not
                                        // need.
                                        Property = Grid.ColumnDefinitionsProperty,
                                        Value = (ColumnDefinitionCollection)new OnIdiom<ColumnDefinitionCollection>
                                        {
                                            // Each Columns call builds a new collection, so this
                                            // setter's value is not the instance the initializer
                                            // above assigned.
                                            Phone = Columns("Auto,*,Auto"),
                                            Tablet = ForPlatform(Columns("2*,6*,2*"), Columns("Auto,*,Auto"))
                                        },
                                    },
                                },
                            },
                        },
                        Children =
                        {
                            InColumn(new StackLayout
                            {
                                Spacing = 10,
                                Children =
                                {
                                    new RadBorder
                                    {
                                        // The header card uses fixed RGB colors and not resources,
                                        // so its look does not follow theme resources.
                                        BackgroundColor = Color.FromRgb(245, 236, 225), BorderColor = Color.LightGray, Padding = 20, CornerRadius = 8, BorderThickness = 1,
                                        Content = new StackLayout
                                        {
                                            Orientation = StackOrientation.Horizontal,
                                            Children =
                                            {
                                                new SvgCachedImage{
                                                    VerticalOptions = LayoutOptions.Center,
                                                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://SELROZO.Anywhere.Views.Svgs.endofdaylanding.svg"),
                                                    WidthRequest = 60,
                                                    HeightRequest = 60,
                                                    AutomationId="EndOfDayLandingIcon",
                                                },
                                                new StackLayout
                                                {
                                                    VerticalOptions = LayoutOptions.Center,
                                                    Children =
                                                    {
                                                        new Label
                                                        {
                                                            // The MediumFont resource must hold an
                                                            // OnPlatform<string>; the cast to string picks the
                                                            // font name for the current platform, and a resource
                                                            // of any other type throws InvalidCastException.
                                                            Text = "Close Out", TextColor = Color.FromRgb(71, 42, 4), FontAttributes = FontAttributes.Bold, FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["MediumFont"],
                                                            Padding = new Thickness(20, 10, 0, 0),
                                                            FontSize = new OnIdiom<double> { Phone = 24, Tablet = 26 },
                                                            HorizontalOptions = LayoutOptions.Start,
                                                            VerticalOptions = LayoutOptions.Center
                                                        },
                                                        new Label{Text = "Finalize and add up your transactions using our wizard.", Padding = new Thickness(20, 0, 0, 0), FontSize = 16, TextColor=Color.FromRgb(71, 42, 4), HorizontalOptions=LayoutOptions.Start, VerticalOptions=LayoutOptions.Center}
                                                    }
                                                }
                                            }
                                        }
                                    },
                                    new RadBorder
                                    {
                                        BackgroundColor = Color.White, BorderColor = Color.LightGray, Padding = 20, Margin = new Thickness(0, 20, 0, 0), CornerRadius = 8, BorderThickness = 1,
                                        Content = new StackLayout
                                        {
                                            Children =
                                            {
                                                new StackLayout
                                                {
                                                    // Switch on the left, with a vertical title and
                                                    // subtitle pair beside it.
                                                    Orientation = StackOrientation.Horizontal,
                                                    Children =
                                                    {
                                                        closeoutAllShiftsSwitch,
                                                        new StackLayout
                                                        {
                                                            Orientation = StackOrientation.Vertical,
                                                            Children =
                                                            {
                                                                InColumn(new Label{Text = "Close Out Entire Day", TextColor = (Color)Application.Current.Resources["PrimaryBlackTextColor"], FontAttributes = FontAttributes.Bold, FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["MediumFont"],
                                                                    FontSize = 16, Padding = new Thickness(10, 0, 0, 0), VerticalTextAlignment = TextAlignment.Center}, 1),
                                                                InColumn(new Label{Text = "All transactions and shifts", TextColor = (Color)Application.Current.Resources["ThirdTextColor"], FontFamily = "GlobalLightItalic", FontSize = 16, FontAttributes=FontAttributes.Italic, Padding = new Thickness(10, 0, 0, 0), VerticalTextAlignment = TextAlignment.Center}, 1)
                                                            }
                                                        }
                                                    }
                                                },
                                                new StackLayout
                                                {
                                                    Padding = new Thickness(0, 20, 0, 0),
                                                    Orientation = StackOrientation.Vertical,
                                                    Children =
                                                    {
                                                        new StackLayout
                                                        {
                                                            // The text is made of two spans so that only the
                                                            // trailing asterisk takes the red color.
                                                            Orientation = StackOrientation.Horizontal,
                                                            Children =
                                                            {
                                                                new Label{TextColor = (Color)Application.Current.Resources["PrimaryBlackTextColor"], FontAttributes = FontAttributes.Bold,
                                                                    FontSize = 14,
                                                                    FormattedText = new FormattedString{
                                                                        Spans =
                                                                        {
                                                                            new Span{Text = "Or Select A Specific Shift"},
                                                                            new Span{Text = "*", TextColor = (Color)Application.Current.Resources["PrimaryRedColor"]}
                                                                        }
                                                                    },
                                                                },
                                                            }
                                                        },
                                                        new Grid
                                                        {
                                                            ColumnDefinitions = Columns("Auto, 9*, Auto"),
                                                            Children =
                                                            {
                                                                shiftUsersDropDown
                                                            },
                                                        },
                                                        new StackLayout
                                                        {
                                                            Orientation= StackOrientation.Horizontal,
                                                            Children =
                                                            {
                                                                new Label{
                                                                    // The trigger below swaps this glyph for another
                                                                    // while the whole day is selected; ForPlatform gives
                                                                    // Android a 2-unit left padding and iOS none.
                                                                    Text= "\uf05a",
                                                                    FontFamily = "FontAwesomeSolid",
                                                                    FontSize = 14,
                                                                    TextColor = (Color)Application.Current.Resources["SecondaryTextColor"],
                                                                    Padding = ForPlatform(new Thickness(0), new Thickness(2, 0, 0, 0)),
                                                                    Triggers =
                                                                    {
                                                                        new DataTrigger(typeof(Label))
                                                                        {
                                                                            Binding = new Binding {
                                                                            Path = "CloseoutAllShifts",
                                                                            },
                                                                            Value = "true",
                                                                            Setters =
                                                                            {
                                                                                { new Setter { Property=Label.TextProperty, Value="\uf023" } }
                                                                            },
                                                                        },
                                                                    },
                                                                },
                                                                new Label{
                                                                    Text = "Select a shift to continue",
                                                                    FontSize = 14,
                                                                    TextColor = (Color)Application.Current.Resources["ThirdTextColor"],
                                                                    FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["RegularFont"],
                                                                    Triggers =
                                                                    {
                                                                        new DataTrigger(typeof(Label))
                                                                        {
                                                                            // While CloseoutAllShifts matches "true", the hint
                                                                            // tells the user to turn the switch off; otherwise
                                                                            // the default text asks them to pick a shift.
                                                                            Binding = new Binding {
                                                                            Path = "CloseoutAllShifts",
                                                                            },
                                                                            Value = "true",
                                                                            Setters =
                                                                            {
                                                                                { new Setter { Property=Label.TextProperty, Value="Deselect close out entire day to select a specific shift" } }
                                                                            },
                                                                        },
                                                                    },
                                                                },
                                                            },
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, 1)
                        }
                    }
                };
            }

            /// <summary>
            /// Sets the Grid.Column attached property and returns the same view, so a child can be
            /// placed in a column inside a collection initializer; only a Grid parent reads that
            /// property.
            /// </summary>
            private static T InColumn<T>(T view, int column) where T : BindableObject
            {
                Grid.SetColumn(view, column);
                return view;
            }

            /// <summary>
            /// Parses the same comma-separated text a ColumnDefinitions attribute takes in XAML;
            /// for example, "Auto,*,Auto" yields an Auto column, a one-star column and another Auto
            /// column, and "2*,6*,2*" yields star weights 2, 6 and 2.
            /// </summary>
            private static ColumnDefinitionCollection Columns(string definitions)
            {
                return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definitions);
            }

            /// <summary>
            /// Returns the first argument on iOS and the second on Android; any other runtime
            /// platform gets default(T), which is null for reference types and a zero value for
            /// structs, such as a Thickness of 0 on every side.
            /// </summary>
            private static T ForPlatform<T>(T iOS, T android)
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return iOS;
                    case Device.Android:
                        return android;
                    default:
                        return default(T);
                }
            }
        }
    }
}
