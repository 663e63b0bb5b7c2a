/*
 * Produces a DataTemplate for the Need Help card: a rounded frame holding a grid whose middle
 * column carries a heading, a mail link, a phone line and working hours in four rows. Every bound
 * value and both tap commands come through the binding context. IsAustralia decides which rows are
 * visible and how the phone row is arranged. Frame width, margins and font sizes are picked from
 * the device idiom and platform each time the template is instantiated, and DeviceOrientation
 * triggers adjust the frame margin.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class AppShell
    {
        /// <summary>
        /// Each call builds a new DataTemplate, and its factory lambda runs once per created view,
        /// giving each view its own element tree.
        /// </summary>
        public DataTemplate LoadDataTemplate() =>
            new DataTemplate(() =>
            {
                // Four auto-height rows stack the content. The two outer star columns share the
                // spare width equally, so anything in the auto middle column ends up centered
                // horizontally.
                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    }
                };

                // The width request is 200 on tablets, 170 on iOS phones and 150 on other phones;
                // the frame is centered in its parent StackLayout.
                var frame = new Frame
                {
                    HasShadow = false,
                    CornerRadius = 8,
                    WidthRequest = Device.Idiom == TargetIdiom.Tablet ? 200 : Device.RuntimePlatform == Device.iOS ? 170 : 150,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = Color.FromHex("#F2F6FA"),
                    Triggers =
                    {
                        new DataTrigger(typeof(Frame))
                        {
                            // Both triggers watch the same DeviceOrientation path, so at most one
                            // matches at a time; when neither matches, the frame keeps its zero
                            // default margin.
                            Binding = new Binding {Path = "BindingContext.DeviceOrientation" },
                            Value = "Landscape",
                            Setters =
                            {
                                new Setter
                                {
                                    // The landscape margin is 5 top and bottom on Android, 20 on
                                    // an iOS tablet, 10 on an iOS phone, and none on any other
                                    // platform.
                                    Property = Frame.MarginProperty,
                                    Value = Device.RuntimePlatform == Device.Android ? new Thickness(0, 5) : Device.RuntimePlatform == Device.iOS ? (Device.Idiom == TargetIdiom.Tablet ? new Thickness(0, 20) : new Thickness(0, 10)) : new Thickness(0)
                                }
                            }
                        },
                        new DataTrigger(typeof(Frame))
                        {
                            Binding = new Binding {Path = "BindingContext.DeviceOrientation" },
                            Value = "Portrait",
                            Setters =
                            {
                                new Setter
                                {
                                    // In portrait only an iOS tablet gets a uniform 0.25 margin;
                                    // every other device gets none.
                                    Property = Frame.MarginProperty,
                                    Value = Device.RuntimePlatform == Device.iOS && Device.Idiom == TargetIdiom.Tablet ? new Thickness(0.25) : new Thickness(0)
                                }
                            }
                        }
                    }
                };

                #region Label
                // The heading sits in row 0 of the middle column and has fixed text with no
                // binding.
                var label = new Label
                {
                    Text = "Need Help?",
                    TextColor = Color.Black,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                };

                Grid.SetColumn(label, 1);
                // The size is 14 on phones and 20 on every other idiom, the same rule used by the
                // other labels in this template.
                label.FontSize = Device.Idiom == TargetIdiom.Phone ? 14 : 20;
                // The MediumFont resource must be an OnPlatform<string>; the casts resolve it to
                // the value for the running platform and throw for any other type.
                label.FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["MediumFont"];
                label.AutomationId = "SupportLabel";
                grid.Children.Add(label);
                #endregion

                #region StackLayout

                // Tapping the mail label executes EmailCommand from the bound context; the
                // recognizer is attached to that label below.
                var emailTap = new TapGestureRecognizer();
                emailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(path: "BindingContext.EmailCommand"));

                var supportEmailSpan = new Span
                {
                    TextColor = (Color)Application.Current.Resources["PrimaryBlueColor"],
                };
                // Only the address part is bound, so the label reads Mail to: followed by
                // SupportEmailForAU in the primary blue.
                supportEmailSpan.SetBinding(Span.TextProperty, new Binding(path: "BindingContext.SupportEmailForAU"));

                // The mail label sits alone in a StackLayout so that the layout can carry the grid
                // position and visibility binding set below.
                var StackLayout = new StackLayout
                {
                    Children =
                    {
                        (new Label
                        {
                            AutomationId = "SupportEmail",
                            FontSize = Device.Idiom == TargetIdiom.Phone ? 14 : 20,
                            FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["MediumFont"],
                            HorizontalOptions = LayoutOptions.Center,
                            HorizontalTextAlignment = TextAlignment.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            VerticalOptions = LayoutOptions.Center,
                            FontAttributes = FontAttributes.Bold,
                            TextDecorations = TextDecorations.Underline,
                            FormattedText = new FormattedString
                            {
                                Spans =
                                {
                                    (new Span
                                    {
                                        Text = "Mail to: ",
                                        TextColor = Color.Black,
                                    }),
                                    supportEmailSpan
                                }
                            },
                            GestureRecognizers =
                            {
                                emailTap
                            }
                        })
                    }
                };

                // Row 1, middle column.
                Grid.SetRow(StackLayout, 1);
                Grid.SetColumn(StackLayout, 1);
                // IsVisibleProperty resolves through AppShell's base types; the mail row is shown
                // only while IsAustralia is true.
                StackLayout.SetBinding(IsVisibleProperty, new Binding(path: "BindingContext.IsAustralia"));
                grid.Children.Add(StackLayout);

                // The Call: prefix is hidden unless IsAustralia is true, while the number label
                // below has no visibility binding of its own.
                var callLabel = new Label
                {
                    AutomationId = "SupportNumberLable",
                    Text = "Call: ",
                    TextColor = Color.Black,
                    FontSize = Device.Idiom == TargetIdiom.Phone ? 14 : 20,
                    FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["MediumFont"],
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                };
                callLabel.SetBinding(IsVisibleProperty, new Binding(path: "BindingContext.IsAustralia"));

                var callTap = new TapGestureRecognizer();
                // Tapping the number executes CallCommand from the bound context.
                callTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(path: "BindingContext.CallCommand"));

                var supportPhone = new Label
                {
                    AutomationId = "SupportNumber",
                    TextColor = (Color)Application.Current.Resources["PrimaryBlueColor"],
                    FontSize = Device.Idiom == TargetIdiom.Phone ? 14 : 20,
                    FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["MediumFont"],
                    FontAttributes = FontAttributes.Bold,
                    TextDecorations = TextDecorations.Underline,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    GestureRecognizers =
                    {
                        callTap
                    },
                };
                // The text is SupportPhone as given, with no format string.
                supportPhone.SetBinding(Label.TextProperty, new Binding(path: "BindingContext.SupportPhone"));

                var phone = new StackLayout
                {
                    Children =
                    {
                        callLabel,
                        supportPhone
                    },
                    Triggers =
                    {
                        new DataTrigger(typeof(StackLayout))
                        {
                            // When IsAustralia matches true, the prefix and number sit side by
                            // side with a 10-unit top margin. Otherwise the stack stays vertical
                            // with no margin and only the number shows, since the prefix is
                            // hidden.
                            Binding = new Binding {Path = "BindingContext.IsAustralia" },
                            Value = "true",
                            Setters =
                            {
                                new Setter
                                {
                                    Property = StackLayout.OrientationProperty,
                                    Value = StackOrientation.Horizontal
                                },
                                new Setter
                                {
                                    Property = View.MarginProperty,
                                    Value = new Thickness(0, 10, 0, 0)
                                }
                            }
                        }
                    },
                };

                // Row 2, middle column, centered both ways within the cell.
                Grid.SetRow(phone, 2);
                Grid.SetColumn(phone, 1);
                phone.HorizontalOptions = LayoutOptions.Center;
                phone.VerticalOptions = LayoutOptions.Center;
                grid.Children.Add(phone);
                #endregion

                // The working hours text is bound directly to SupportWorkingHours with no format.
                var supportWorkingHours = new Label
                {
                    TextColor = Color.Black,
                    FontSize = Device.Idiom == TargetIdiom.Phone ? 14 : 20,
                    FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["MediumFont"],
                    HorizontalOptions = LayoutOptions.Center,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };

                supportWorkingHours.SetBinding(Label.TextProperty, new Binding(path: "BindingContext.SupportWorkingHours"));
                supportWorkingHours.AutomationId = "SupportWorkingHours";

                var workingHoursLayout = new StackLayout
                {
                    Children =
                    {
                        supportWorkingHours
                    },
                    Triggers =
                    {
                        new DataTrigger(typeof(StackLayout))
                        {
                            // This is the same IsAustralia check as the phone row; here it only
                            // adds a 10-unit gap above the hours.
                            Binding = new Binding {Path = "BindingContext.IsAustralia" },
                            Value = "true",
                            Setters =
                            {
                                new Setter
                                {
                                    Property = View.MarginProperty,
                                    Value = new Thickness(0, 10, 0, 0)
                                }
                            }
                        }
                    }
                };

                Grid.SetRow(workingHoursLayout, 3);
                Grid.SetColumn(workingHoursLayout, 1);
                // Rows 1 and 3 both depend on IsAustralia, so otherwise only the heading and the
                // phone number remain visible.
                workingHoursLayout.SetBinding(IsVisibleProperty, new Binding(path: "BindingContext.IsAustralia"));
                grid.Children.Add(workingHoursLayout);
                // The grid is the frame's only content.
                frame.Content = grid;


                // The frame is wrapped in a StackLayout, which becomes the root view each time the
                // template is instantiated.
                var parentLayout = new StackLayout();
                parentLayout.Children.Add(frame);
                return parentLayout;
            });
    }
}
