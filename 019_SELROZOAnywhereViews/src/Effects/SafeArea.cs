/*
 * Attached property HasSafeArea that adds a SafeAreaPaddingEffect to any View when set true and
 * removes it when set false, with no check on the control's type. IgnoreBottomPadding only stores
 * a flag, defaulting to true, with no change callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using static SELROZO.Anywhere.Views.Effects.SafeArea;

namespace SELROZO.Anywhere.Views.Effects
{
	public static class SafeArea
	{
		public static readonly BindableProperty HasSafeAreaProperty =
			BindableProperty.CreateAttached("HasSafeArea", typeof(bool), typeof(SafeArea),
				defaultValue: false, propertyChanged: OnHasSafeAreaChanged);

		public static readonly BindableProperty IgnoreBottomPaddingProperty =
			BindableProperty.CreateAttached("IgnoreBottomPadding", typeof(bool), typeof(SafeArea),
				defaultValue: true);

		public static void SetHasSafeArea(BindableObject bindable, bool value) => bindable.SetValue(HasSafeAreaProperty, value);
		public static bool GetHasSafeArea(BindableObject view) => (bool)view.GetValue(HasSafeAreaProperty);

		public static void SetIgnoreBottomPadding(BindableObject bindable, bool value) => bindable.SetValue(IgnoreBottomPaddingProperty, value);
		public static bool GetIgnoreBottomPadding(BindableObject view) => (bool)view.GetValue(IgnoreBottomPaddingProperty);

		private static void OnHasSafeAreaChanged(BindableObject bindable, object oldValue, object newValue)
		{
			// Non-View bindables keep the value but get no effect.
			var view = bindable as View;
			if (view == null)
			{
				return;
			}

			var value = (bool)newValue;
			if (value == true)
			{
				// Runs only when the value changes to true, so each such change adds one effect.
				view.Effects.Add(new SafeAreaPaddingEffect());
			}
			else
			{
				RemoveEffect(view, typeof(SafeAreaPaddingEffect));
			}
		}

		private static void RemoveEffect(View view, Effect effect)
		{
			if (effect != null)
			{
				view.Effects.Remove(effect);
			}
		}

		
		private static void RemoveEffect(View view, System.Type type)
		{
			// Exact runtime-type match; the first such effect is removed, or none if absent.
			Effect effect = view.Effects.FirstOrDefault(e => e.GetType().Equals(type));
			RemoveEffect(view, effect);
		}

    }
}
