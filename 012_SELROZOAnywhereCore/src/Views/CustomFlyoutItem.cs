using System.Collections.Generic;
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Views
{
    /// <inheritdoc cref="ShellTemplatedContent" />
    /// <summary>
    ///     Will be added to shell by mode,
    /// </summary>
    /// <seealso cref="FlyoutItem" />
    public class CustomFlyoutItem<TEnum> : FlyoutItem, ICustomItem, IIsVisibleProvider
        where TEnum : struct
    {
        #region Fields

        /// <summary>
        ///     Defines the <see cref="FlyoutItemTypeProperty" />.
        /// </summary>
        public static readonly BindableProperty FlyoutItemTypeProperty =
            BindableProperty.Create(nameof(FlyoutItemType), typeof(TEnum), typeof(CustomFlyoutItem<TEnum>), null, BindingMode.OneWay);

        /// <summary>
        ///     Defines the <see cref="IsHiddenProperty" />.
        /// </summary>
        public static readonly BindableProperty IsHiddenProperty =
            BindableProperty.Create(nameof(IsHidden), typeof(bool), typeof(CustomFlyoutItem<TEnum>), false, BindingMode.OneWay);

        /// <summary>
        ///     Defines the <see cref="IsVisibleProperty" />.
        /// </summary>
        public static BindableProperty IsVisibleProperty = BindableProperty.Create(
            nameof(IsVisible),
            typeof(bool),
            typeof(CustomFlyoutItem<TEnum>),
            true, BindingMode.OneWay, null, OnIsVisibleChanged);

        /// <summary>
        ///     Defines the <see cref="FontIconProperty" />.
        /// </summary>
        public static BindableProperty FontIconProperty = BindableProperty.Create(
            nameof(FontIcon),
            typeof(string),
            typeof(CustomFlyoutItem<TEnum>),
            "", BindingMode.OneWay, null);

        #endregion

        #region Constructors

        /// <inheritdoc />
        /// <summary>
        ///     Default constructor.
        /// </summary>
        public CustomFlyoutItem()
        {
            // RemovedItems is created before InitVisibility runs. It is get-only, so the same list
            // lives for the whole life of the item.
            RemovedItems = new List<ShellSection>();
            InitVisibility();
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets or sets a value indicating whether this item
        ///     is hidden.
        /// </summary>
        public bool IsHidden
        {
            // Defaults to false and is independent of IsVisible.
            get => (bool)GetValue(IsHiddenProperty);
            set => SetValue(IsHiddenProperty, value);
        }

        /// <summary>
        ///     Gets or sets the FlyoutItemType.
        /// </summary>
        public TEnum FlyoutItemType
        {
            get => (TEnum)GetValue(FlyoutItemTypeProperty);
            set => SetValue(FlyoutItemTypeProperty, value);
        }

        /// <summary>
        /// Takes object so callers that don't know TEnum can still set the type. Unboxing needs a
        /// boxed TEnum: another type throws InvalidCastException, and null throws
        /// NullReferenceException.
        /// </summary>
        public void SetType(object val)
        {
            FlyoutItemType = (TEnum)val;
        }

        /// <summary>
        ///     Gets or sets a value indicating whether IsVisible.
        /// </summary>
        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        /// <summary>
        ///     Gets or sets the FontIcon.
        /// </summary>
        public string FontIcon
        {
            get => (string)GetValue(FontIconProperty);
            set => SetValue(FontIconProperty, value);
        }

        /// <summary>
        ///     Gets the RemovedItems.
        /// </summary>
        public IList<ShellSection> RemovedItems { get; }

        #endregion

        #region Private Methods

        /// <summary>
        ///     The InitVisibility.
        /// </summary>
        private void InitVisibility()
        {
            // Bindable properties do not raise their change callback for the default value. This
            // call runs it once with the starting visibility (true unless set).
            OnIsVisibleChanged(this, false, IsVisible);
        }

        /// <summary>
        ///     The OnIsVisibleChanged.
        /// </summary>
        /// <param name="bindable">The bindable<see cref="BindableObject" />.</param>
        /// <param name="oldValue">The oldValue<see cref="object" />.</param>
        /// <param name="newValue">The newValue<see cref="object" />.</param>
        private static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }
        #endregion

        /// <summary>
        /// Explicit implementation that hands IIsVisibleProvider the Shell's own Items list rather
        /// than a copy.
        /// </summary>
        IList<ShellSection> IIsVisibleProvider.Items => base.Items;
    }
}
