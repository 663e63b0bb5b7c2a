/*
 * Extension methods that fill a view model's app bar: the left and right button collections, the
 * title and logo, and the district label. Each setter replaces the whole collection rather than
 * editing it. SetRightOptions builds the right side from the caller's options. It adds an optional
 * leading shift button and a trailing cart button, both driven by session settings read from the
 * view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Models;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels.Helpers
{
    public static class AppBarHelper
    {
        public static void SetLeftOptions(this ViewModelBase vm, params IAppBarButtonOption[] options)
        {
            // There is no null guard here, so a null options array reaches the
            // ObservableCollection constructor, which throws ArgumentNullException.
            vm.LeftBarButtons = new ObservableCollection<IAppBarButtonOption>(options);
        }

        public static void SetRightOptions(this ViewModelBase vm, bool addCart = true, params IAppBarButtonOption[] options)
        {
            var list = new List<IAppBarButtonOption>();
            // A null params array, as in SetRightOptions(true, null), is turned into an empty one
            // so that AddRange does not fail.
            if (options == null)
            {
                options = new IAppBarButtonOption[0];
            }
            list.AddRange(options);

            //conditionally include the cart on the right side
            var showCart = addCart && (Device.Idiom != TargetIdiom.Tablet || vm.AppSession?.UserSettings?.EnableTicketList == false);

            // Convert.ToBoolean of a null value yields false, so a missing session or missing
            // settings pick the second color, the same as an inactive shift.
            var shift_color = Convert.ToBoolean(vm.AppSession?.UserSettings?.ShiftActive) ? Color.FromRgb(52, 199, 89) : Color.FromRgb(239, 57, 33);

            if (vm.AppSession.ShiftModeEnabled)
            {
                // The shift button is inserted at index 0, ahead of the caller's options, and its
                // enabled and visible flags both follow HideShiftButtons. Example: two caller
                // options with shift mode on and the cart shown give [shift, first, second, cart].
                list.Insert(0, new AppBarButtonOption
                {
                    ButtonText = "\uF017",
                    TextColor = shift_color,
                    ButtonEnabled = vm.HideShiftButtons,
                    ButtonVisible = vm.HideShiftButtons,
                    ButtonCommand = new AsyncCommand(async () =>
                    {
                        await Shell.Current.GoToAsync("CloseDaySession");
                    })
                });
            }

            // showCart is true only when addCart is set and either the device is not a tablet or
            // EnableTicketList is explicitly false. On a tablet with no session or no settings,
            // the comparison with false fails, so the cart is hidden.
            if (showCart)
            {
                // The cart is appended last. Its badge is the ticket list count at this moment, or
                // 0 when there is no list, and this method does not refresh it later.
                list.Add(new AppBarCartOption
                {
                    ButtonText = "\uF07A",
                    TextColor = Color.White,
                    ButtonEnabled = true,
                    ButtonVisible = true,
                    ButtonCommand = new AsyncCommand(async () =>
                    {
                        await Shell.Current.GoToAsync("Checkout");
                    }),
                    BadgeCount = vm.TicketList?.Count ?? 0
                });
            }

            vm.RightBarButtons = new ObservableCollection<IAppBarButtonOption>(list);
            // Bindings are notified of ShowDemoMode after the right side is rebuilt.
            vm.RaisePropertyChanged("ShowDemoMode");
        }

        public static void SetTitleOptions(this ViewModelBase vm, string title = "", bool logoVisible = true)
        {
            vm.AppBarTitle = title;
            vm.AppBarLogoVisible = logoVisible;
        }

        public static void SetAppBarOptions(this ViewModelBase vm, IAppBarButtonOption[] leftOptions,
            IAppBarButtonOption[] rightOptions)
        {
            vm.SetLeftOptions(leftOptions);
            vm.SetRightOptions(true, rightOptions);
        }

        public static void SetDistrictLabelText(this ViewModelBase vm, string title = "")
        {
            vm.DistrictText = title;
            // The district vector shows only on a tablet with a non-empty title; otherwise it is
            // hidden.
            if (Device.Idiom == TargetIdiom.Tablet && !string.IsNullOrEmpty(title))
                vm.DistrictVectorVisible = true;
            else
                vm.DistrictVectorVisible = false; 
        }
    }
}
