/*
 * Builds the acknowledgement view in code: a vertically centred stack holding a grid with a single
 * centred label. SelectMargin chooses the grid's margin from the platform and device idiom, and a
 * data trigger swaps in a second set of margins when the bound DeviceOrientation equals
 * "Landscape". Colour and font are read from application resources by key, so those keys must
 * exist with the cast types when the template loads.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Properties;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        private sealed partial class AcknowledgementTemplate
        {
            internal object LoadDataTemplate()
            {
                return new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Children =
                    {
                        new Grid
                        {
                            Margin = SelectMargin(new Thickness(50, 100), new Thickness(50, 100, 50, 50), new Thickness(50, 150)),
                            Triggers =
                            {
                                new DataTrigger(typeof(Grid))
                                {
                                    Binding = new Binding("BindingContext.DeviceOrientation"),
                                    Value = "Landscape",
                                    Setters =
                                    {
                                        new Setter
                                        {
                                            // Phones keep 50 horizontal and 100 vertical in both
                                            // orientations, while Android tablets drop to no
                                            // margin and iOS tablets to 40 on every side.
                                            Property = View.MarginProperty,
                                            Value = SelectMargin(new Thickness(50, 100), new Thickness(0), new Thickness(40))
                                        }
                                    }
                                }
                            },
                            Children =
                            {
                                new Label
                                {
                                    AutomationId = "Acknowledgement",
                                    Text = Common.Properties.Resources.DelieveryAcknowledgement,
                                    TextColor = (Color) Application.Current.Resources["PrimaryBlueColor"],
                                    FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["RegularFont"],
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    FontSize = Device.Idiom == TargetIdiom.Phone ? 15 : Device.Idiom == TargetIdiom.Tablet ? 18 : (double)Label.FontSizeProperty.DefaultValue,
                                }
                            }
                        }
                    }
                };
            }

            /// <summary>
            /// Only Android and iOS get a margin; other platforms, and idioms other than phone and
            /// tablet, get a zero margin. Example: an Android tablet in portrait gets left 50, top
            /// 100, right 50, bottom 50.
            /// </summary>
            private static Thickness SelectMargin(Thickness phone, Thickness androidTablet, Thickness iosTablet)
            {
                if (Device.RuntimePlatform != Device.Android && Device.RuntimePlatform != Device.iOS)
                    return default(Thickness);
                if (Device.Idiom == TargetIdiom.Phone)
                    return phone;
                if (Device.Idiom == TargetIdiom.Tablet)
                    return Device.RuntimePlatform == Device.Android ? androidTablet : iosTablet;
                return default(Thickness);
            }
        }
    }
}
