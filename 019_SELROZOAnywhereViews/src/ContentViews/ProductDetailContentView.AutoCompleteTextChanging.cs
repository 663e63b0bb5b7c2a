/*
 * Handles text changes in Telerik autocomplete views. Each change runs the view model's
 * TextChangedCommand, which fills Students, and the list is then assigned to the control's
 * ItemsSource. The command runs on a background task, and once it completes ItemsSource is set
 * again on the main thread. Meanwhile an immediate assignment shows whatever list the view model
 * already holds, and suggestions are shown or hidden depending on focus. The student-option
 * handler also clears the items when short text shrinks, delays each lookup by 500 ms, and works
 * with either ProductDetailViewModel or EditProductViewModel.
 */
using System;
using System.Threading.Tasks;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        /// <summary>
        /// Returns the view's resource, or the application's when the view has none for the key,
        /// and null when neither has it.
        /// </summary>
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
            // Nothing happens unless BindingContext is a ProductDetailViewModel.
            var productDetailViewModel = BindingContext as ProductDetailViewModel;

            if (productDetailViewModel != null)
            {
                // StartNew with an async lambda returns a nested task that nothing awaits, so the
                // handler continues at once. The UI update is sent back to the main thread.
                Task.Factory.StartNew(async () =>
                {
                    if (productDetailViewModel.TextChangedCommand.CanExecute(e))
                        await productDetailViewModel.TextChangedCommand.ExecuteAsync(e);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        sender.ItemsSource = productDetailViewModel.Students;
                    });
                });


                // This runs before the command finishes, so it shows the list as it stood before
                // this change.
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
            // Going from "abc" to "ab" counts as clearing, because 2 < 3 and 3 > 2. Going from "a"
            // to "ab" does not, so short text that grows still triggers a lookup.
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

                // Each change schedules its own one-shot lookup 500 ms later, and returning false
                // stops the timer from repeating. Earlier timers are not cancelled.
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

                // This is queued without waiting for the timer, so the current list and the
                // suggestion state update right away.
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
                // This branch mirrors the one above, using EditProductViewModel: clear the items
                // on shrinking short text, run the delayed command, then assign the list
                // immediately.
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
