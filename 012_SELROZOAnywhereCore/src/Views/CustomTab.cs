/*
 * Shell tab with an enum-typed TabType and hidden, visible and icon bindable properties; its
 * setters also raise PropertyChanged by name. Visibility is applied by moving the tab in or out of
 * its parent's item list. This happens only when the parent is a FlyoutItem that also implements
 * IIsVisibleProvider. Becoming visible adds the tab back to the list. Becoming hidden removes it
 * and records it in RemovedItems. Both changes are queued on the main thread.
 */
using System.Linq;
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Views
{
    public class CustomTab<TEnum> : Tab, ICustomItem where TEnum : struct
    {
        public static readonly BindableProperty TabTypeProperty = BindableProperty.Create("TabType", typeof(TEnum), typeof(CustomTab<TEnum>), null);
        public static readonly BindableProperty IsHiddenProperty = BindableProperty.Create("IsHidden", typeof(bool), typeof(CustomTab<TEnum>), default(bool));
        public static BindableProperty IsVisibleProperty = BindableProperty.Create("IsVisible", typeof(bool), typeof(CustomTab<TEnum>), true, BindingMode.OneWay,
            propertyChanged: OnIsVisibleChanged);
        public static BindableProperty FontIconProperty = BindableProperty.Create("FontIcon", typeof(string), typeof(CustomTab<TEnum>), "");
        public CustomTab()
        {
            // The property-changed callback is not raised for the default value, so the
            // constructor applies it once by hand. Parent is still null at this point, so that
            // call returns early.
            InitVisibility();
        }

        public bool IsHidden
        {
            get => (bool)GetValue(IsHiddenProperty);
            set
            {
                SetValue(IsHiddenProperty, value);
                OnPropertyChanged(nameof(IsHidden));
            }
        }

        public void SetType(object val)
        {
            TabType = (TEnum)val;
        }

        public TEnum TabType
        {
            get => (TEnum)GetValue(TabTypeProperty);
            set
            {
                SetValue(TabTypeProperty, value);
                OnPropertyChanged(nameof(TabType));
            }
        }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set
            {
                SetValue(IsVisibleProperty, value);
                // Also sets FlyoutItem.IsEnabledProperty on this tab, so the visible and enabled
                // states change together. This runs only through the CLR setter, not when a
                // binding sets IsVisibleProperty directly.
                SetValue(FlyoutItem.IsEnabledProperty, value);
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public string FontIcon
        {
            get => (string)GetValue(FontIconProperty);
            set
            {
                SetValue(FontIconProperty, value);
                OnPropertyChanged(nameof(FontIcon));
            }
        }

        private void InitVisibility()
        {
            OnIsVisibleChanged(this, false, IsVisible);
        }

        private static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable as CustomTab<TEnum> is not {} item || item.Parent is not FlyoutItem)
            {
                return;
            }

            if (item.Parent is not IIsVisibleProvider parentShellItem)
            {
                return;
            }

            if (newValue is not bool boolValue)
            {
                return;
            }
            
            var items = parentShellItem.Items;

            // The Contains checks make a repeated value do nothing when the list already matches
            // it, for example setting true while the tab is already listed.
            if (boolValue && !items.Contains(item))
            {
                Device.BeginInvokeOnMainThread(() => items.Add(item));
                return;
            }

            if (!boolValue && items.Contains(item))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    items.Remove(item);
                    parentShellItem.RemovedItems.Add(item);
                });
            }
        }
    }
}
