/*
 * Builds the side drawer row for shifts and close out: a two-column grid with an icon glyph in a
 * 30-unit column and a text label filling the rest, wrapped in a StackLayout. Margins and font
 * sizes are chosen by nesting OnIdiom values inside OnPlatform values for the running device. A
 * data trigger on the bound DeviceOrientation swaps the margin in landscape, and that trigger is
 * the row's only binding.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.Core.ViewModels;
using Xamarin.CommunityToolkit.Helpers;

namespace SELROZO.Anywhere.Views
{
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        private sealed partial class EndOfDayItemTemplate
        {
            /// <summary>
            /// Returns a new view tree each time it is called, so no elements are shared between
            /// instances of the row.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Margins by device: an Android phone gets 50 horizontal and 20 vertical, an
                // Android tablet 50 and 7, and iOS 50 and 10 on both idioms. The OnIdiom values
                // convert to Thickness as they are assigned, and the OnPlatform converts when set
                // on Margin. The converters parse "30" as an absolute width and "*" as one star,
                // as the same XAML attributes would.
                var test = new Grid
                {
                    Margin = new OnPlatform<Thickness>
                    {
                        Android = new OnIdiom<Thickness>
                        {
                            Phone = new Thickness(50, 20),
                            Tablet = new Thickness(50, 7, 50, 7),
                        },
                        iOS = new OnIdiom<Thickness>
                        {
                            Phone = new Thickness(50, 10),
                            Tablet = new Thickness(50, 10),
                        },
                    },
                    ColumnDefinitions =
                        {
                          new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30")},
                          new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                        },
                    Triggers =
                        {
                              new DataTrigger(typeof(Grid))
                              {
                                  // In landscape the margin becomes 50 horizontal and 10 vertical
                                  // on both platforms; the device-based margin above comes back
                                  // when the orientation changes.
                                  Binding = new Binding("BindingContext.DeviceOrientation"),
                                  Value = "Landscape",
                                  Setters =
                                  {
                                      new Setter { Property = Grid.MarginProperty, 
                                          Value = (Thickness)new OnPlatform<Thickness>
                                          {
                                              Android = new Thickness(50, 10),
                                              iOS = new Thickness(50, 10),
                                          },
                                      },
                                  },
                              },
                         }
                };

                // The icon sits in column 0 by default. The IconsFont resource must be stored as
                // an OnPlatform<string>, as the casts here require. Its font size is 16 on Android
                // phones, 15 on iOS phones and 20 on tablets of either platform.
                var icon = new Label
                {
                    Text = "\uF017",
                    FontFamily = (string)(OnPlatform<string>)(Application.Current.Resources["IconsFont"]),
                    HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Start"),
                    VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                    FontSize = new OnPlatform<double>
                        {
                            Android = new OnIdiom<double>
                            {
                                Phone = 16,
                                Tablet = 20
                            },
                            iOS = new OnIdiom<double>
                            {
                                Phone = 15,
                                Tablet = 20
                            },
                        },
                    TextColor = Color.Black,
                    AutomationId = "SideDrawerEndOfDayIcon",
                };

                // Shares the icon's font sizes but aligns its text to the top of the row, while
                // the icon is vertically centered; its text is fixed, not bound.
                var name = new Label
                {
                    Text = "Shifts and Close Out",
                    TextColor = Color.Black,
                    HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Start"),
                    VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Start"),
                    FontSize = new OnPlatform<double>
                        {
                            Android = new OnIdiom<double>
                            {
                                Phone = 16,
                                Tablet = 20
                            },
                            iOS = new OnIdiom<double>
                            {
                                Phone = 15,
                                Tablet = 20
                            },
                        },
                    AutomationId = "SideDrawerEndOfDayLabel",
                };
                // Moves the label into the star column beside the icon.
                Grid.SetColumn(name, 1);

                test.Children.Add(icon);
                test.Children.Add(name);

                // The grid is wrapped in a StackLayout, which is the object handed back as the
                // template content.
                var stackLayout = new StackLayout();
                stackLayout.Children.Add(test);

                return stackLayout;
            }
        }
    }
}
