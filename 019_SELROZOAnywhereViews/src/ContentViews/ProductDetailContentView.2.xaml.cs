using System;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Classes;
using SELROZO.Anywhere.Common.RestClient.Models.Students;
using SELROZO.Anywhere.Common.RestClient.Models.Waivers;
using SELROZO.Anywhere.Common.RestClient.Models.Webforms;
using SELROZO.Anywhere.Service.Common.Services.Eventbus;
using SELROZO.Anywhere.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailContentView : ContentView
    {
        public string TicketButtonText { get; set; }

        public bool ShowTicketButton { get; set; }

        public static readonly BindableProperty TicketButtonTextProperty =
            BindableProperty.Create(nameof(TicketButtonText), typeof(string), typeof(StudentInvoiceContentView),
                "Add To Cart", BindingMode.TwoWay);

        public static readonly BindableProperty ShowTicketButtonProperty =
            BindableProperty.Create(nameof(ShowTicketButton), typeof(bool), typeof(StudentInvoiceContentView), true,
                BindingMode.TwoWay);

        private DataTemplate CreateWebFormTemplate()
        {
            return new DataTemplate(() =>
            {
                var visibilityBinding = new MultiBinding
                {
                    Converter = (IMultiValueConverter)FindResource("WebFormVisibilityConverter"),
                    Bindings =
                    {
                        new Binding("Display"),
                        new Binding("Options")
                    }
                };

                var stack = new StackLayout { Padding = new Thickness(5) };
                stack.SetBinding(IsVisibleProperty, visibilityBinding);

                var grid = new Grid
                {
                    RowDefinitions = { new RowDefinition { Height = 50 } },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) }
                    }
                };

                var label = new Label { Text = "" };
                Grid.SetColumnSpan(label, 2);
                grid.Children.Add(label);

                stack.Children.Add(grid);

                return new ContentView { Content = stack };
            });
        }

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private void AutocompleteRemoteSearch_TextChanging(Telerik.XamarinForms.Input.RadAutoCompleteView sender, TextChangedEventArgs e)
        {
            var productDetailViewModel = BindingContext as ProductDetailViewModel;

            if (productDetailViewModel != null)
            {
                Task.Factory.StartNew(async () =>
                {
                    if (productDetailViewModel.TextChangedCommand.CanExecute(e))
                        await productDetailViewModel.TextChangedCommand.ExecuteAsync(e);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        sender.ItemsSource = productDetailViewModel.Students;
                    });
                });


                sender.ItemsSource = productDetailViewModel.Students;

                if (sender.IsFocused)
                {
                    sender.ShowSuggestions();
                }
                else
                {
                    sender.HideSuggestions();
                }
            }
        }

        private async void StudentOptionAutoComplete_TextChanging(Telerik.XamarinForms.Input.RadAutoCompleteView sender, TextChangedEventArgs e)
        {
            var productDetailViewModel = BindingContext as ProductDetailViewModel;
            var editProductViewModel = BindingContext as EditProductViewModel;

            var newLength = e.NewTextValue?.Length ?? 0;
            var oldLength = e.OldTextValue?.Length ?? 0;
            var isClearing = newLength < 3 && oldLength > newLength;

            if (productDetailViewModel != null)
            {
                if (isClearing)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        sender.ItemsSource = null;
                    });
                    return;
                }

                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                {
                    Task.Factory.StartNew(async () =>
                    {
                        if (productDetailViewModel.TextChangedCommand.CanExecute(e))
                            await productDetailViewModel.TextChangedCommand.ExecuteAsync(e);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            sender.ItemsSource = productDetailViewModel.Students;
                        });
                    });
                    return false;
                });

                Device.BeginInvokeOnMainThread(() =>
                {
                    sender.ItemsSource = productDetailViewModel.Students;

                    if (sender.IsFocused)
                    {
                        sender.ShowSuggestions();
                    }
                    else
                    {
                        sender.HideSuggestions();
                    }
                });
            }
            else
            {
                if (isClearing)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        sender.ItemsSource = null;
                    });
                    return;
                }

                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                {
                    Task.Factory.StartNew(async () =>
                    {
                        if (editProductViewModel.TextChangedCommand.CanExecute(e))
                            await editProductViewModel.TextChangedCommand.ExecuteAsync(e);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            sender.ItemsSource = editProductViewModel.Students;
                        });
                    });
                    return false;
                });

                Device.BeginInvokeOnMainThread(() =>
                {
                    sender.ItemsSource = editProductViewModel.Students;

                    if (sender.IsFocused)
                    {
                        sender.ShowSuggestions();
                    }
                    else
                    {
                        sender.HideSuggestions();
                    }
                });
            }
        }
    }
}
