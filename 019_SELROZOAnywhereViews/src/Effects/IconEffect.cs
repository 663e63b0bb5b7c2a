/*
 * Attached properties that let XAML turn a platform icon effect on or off for entries, Telerik
 * RadEntry controls and pickers, and carry the icon's text, font, size, colour, command, command
 * parameter and alignment. Only HasIcon has a change callback: it adds an EntryIconEffect or
 * PickerIconEffect to the view, or removes the matching one when set back to false. The other
 * values are stored on the view with no callback, so changing them never adds or removes an
 * effect.
 */
using SELROZO.Anywhere.Common;
using System.Linq;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public static class IconEffect
	{
		/// <summary>
		/// Xamarin.Forms calls the callback only when the stored value changes, so setting true
		/// twice adds one effect; false, then true, then false adds it and then removes it.
		/// </summary>
		public static readonly BindableProperty HasIconProperty =
			BindableProperty.CreateAttached("HasIcon", typeof(bool), typeof(IconEffect),
				defaultValue: false, propertyChanged: OnHasDropDownIconChanged);

		public static bool GetHasIcon(BindableObject bindable) => (bool)bindable.GetValue(HasIconProperty);

		public static void SetHasIcon(BindableObject bindable, bool value) => bindable.SetValue(HasIconProperty, value);

		public static readonly BindableProperty IconProperty =
			BindableProperty.CreateAttached("Icon", typeof(string), typeof(IconEffect),
				defaultValue: null);

		public static string GetIcon(BindableObject bindable) => (string)bindable.GetValue(IconProperty);

		public static void SetIcon(BindableObject bindable, string value) => bindable.SetValue(IconProperty, value);


		public static readonly BindableProperty IconFontProperty =
			BindableProperty.CreateAttached("IconFont", typeof(string), typeof(IconEffect),
				defaultValue: null);

		public static string GetIconFont(BindableObject bindable) => (string)bindable.GetValue(IconFontProperty);

		public static void SetIconFont(BindableObject bindable, string value) => bindable.SetValue(IconFontProperty, value);

		public static readonly BindableProperty IconSizeProperty =
			BindableProperty.CreateAttached("IconSize", typeof(int), typeof(IconEffect),
				defaultValue: 0);

		public static int GetIconSize(BindableObject bindable) => (int)bindable.GetValue(IconSizeProperty);

		public static void SetIconSize(BindableObject bindable, int value) => bindable.SetValue(IconSizeProperty, value);


		public static readonly BindableProperty IconColorProperty =
			BindableProperty.CreateAttached("IconColor", typeof(Color), typeof(IconEffect),
				defaultValue: new Color());

		public static Color GetIconColor(BindableObject bindable) => (Color)bindable.GetValue(IconColorProperty);

		public static void SetIconColor(BindableObject bindable, Color value) => bindable.SetValue(IconColorProperty, value);

		public static readonly BindableProperty IconCommandProperty =
            BindableProperty.CreateAttached("IconCommand", typeof(System.Windows.Input.ICommand), typeof(IconEffect),
                defaultValue: null);

        public static System.Windows.Input.ICommand GetIconCommand(BindableObject bindable) => (System.Windows.Input.ICommand)bindable.GetValue(IconCommandProperty);

        public static void SetIconCommand(BindableObject bindable, System.Windows.Input.ICommand value) => bindable.SetValue(IconCommandProperty, value);

        public static readonly BindableProperty IconCommandParameterProperty =
            BindableProperty.CreateAttached("IconCommandParameter", typeof(object), typeof(IconEffect),
                defaultValue: null);

        public static object GetIconCommandParameter(BindableObject bindable) => (object)bindable.GetValue(IconCommandParameterProperty);

        public static void SetIconCommandParameter(BindableObject bindable, object value) => bindable.SetValue(IconCommandParameterProperty, value);

		/// <summary>
		/// Views that never set an alignment read Right.
		/// </summary>
		public static readonly BindableProperty IconAlignmentProperty =
			BindableProperty.CreateAttached("IconAlignment", typeof(IconAlignment), typeof(IconEffect),
				defaultValue: IconAlignment.Right);

		public static IconAlignment GetIconAlignment(BindableObject bindable) => (IconAlignment)bindable.GetValue(IconAlignmentProperty);

		public static void SetIconAlignment(BindableObject bindable, IconAlignment value) => bindable.SetValue(IconAlignmentProperty, value);

		private static void OnHasDropDownIconChanged(BindableObject bindable, object oldValue, object newValue)
		{

			// On a bindable that is not a View, the flag is stored but no effect is touched.
			var view = bindable as View;
			if (view == null)
			{
				return;
			}

			var value = (bool)newValue;
			if (value == true)
			{
				// Controls other than Entry, RadEntry and Picker match no case, so nothing is
				// added.
				switch (bindable)
				{
					case Entry _:
					case Telerik.XamarinForms.Input.RadEntry _:
						view.Effects.Add(new EntryIconEffect());
						break;
					case Picker _:
						view.Effects.Add(new PickerIconEffect());
						break;
				}
			}
			else
			{
				// Mirrors the add branch and removes only the effect type that branch would have
				// added for this control.
				switch (bindable)
				{
					case Entry _:
					case Telerik.XamarinForms.Input.RadEntry _:
						RemoveEffect(view, typeof(EntryIconEffect));
						break;
					case Picker _:
						RemoveEffect(view, typeof(PickerIconEffect));
						break;
				}
			}
		}
		/// <summary>
		/// Skips null, which is what the type lookup yields when no effect of that type is
		/// attached.
		/// </summary>
		private static void RemoveEffect(View view, Effect effect)
		{
			if (effect != null)
			{
				view.Effects.Remove(effect);
			}
		}

		private static void RemoveEffect(View view, System.Type type)
		{
			// Matches the exact runtime type, so a subclass of the effect is not found, and only
			// the first match is removed.
			Effect effect = view.Effects.FirstOrDefault(e => e.GetType().Equals(type));
			RemoveEffect(view, effect);
		}
	}
}
