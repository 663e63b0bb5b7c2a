/*
 * Attached properties for a platform return-key effect: HasKeyType adds EntryReturnKeyTypeEffect
 * to entries and RadEntry controls, or SearchBarKeyTypeEffect to search bars, and removes it again
 * when set to false. KeyType and AddDoneButton only store values on the view; neither has a change
 * callback.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using SELROZO.Anywhere.Common;
using System.Linq;

namespace SELROZO.Anywhere.Views.Effects
{
	public static class ReturnKeyTypeEffect
	{
		public static readonly BindableProperty HasKeyTypeProperty =
			BindableProperty.CreateAttached("HasKeyType", typeof(bool), typeof(ReturnKeyTypeEffect),
				defaultValue: false, propertyChanged: OnHasKeyTypeChanged);

		/// <summary>
		/// Views that never set this flag read true.
		/// </summary>
		public static readonly BindableProperty AddDoneButtonProperty =
			BindableProperty.CreateAttached("AddDoneButton", typeof(bool), typeof(ReturnKeyTypeEffect),
				defaultValue: true);

		/// <summary>
		/// Views read ReturnKeyTypes.Default until they set a key type.
		/// </summary>
		public static readonly BindableProperty KeyTypeProperty =
			BindableProperty.CreateAttached("KeyType", typeof(ReturnKeyTypes), typeof(ReturnKeyTypeEffect),
				defaultValue: ReturnKeyTypes.Default);

		public static ReturnKeyTypes GetKeyType(BindableObject bindable) => (ReturnKeyTypes)bindable.GetValue(KeyTypeProperty);
		public static void SetKeyType(BindableObject bindable, ReturnKeyTypes value) => bindable.SetValue(KeyTypeProperty, value);

		public static bool GetHasKeyType(BindableObject view) => (bool)view.GetValue(HasKeyTypeProperty);
		public static void SetHasKeyType(BindableObject view, bool value) => view.SetValue(HasKeyTypeProperty, value);

		public static bool GetAddDoneButton(BindableObject view) => (bool)view.GetValue(AddDoneButtonProperty);
		public static void SetAddDoneButton(BindableObject view, bool value) => view.SetValue(AddDoneButtonProperty, value);

		private static void OnHasKeyTypeChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var view = bindable as View;
			// Non-View bindables keep the stored flag but get no effect.
			if (view == null)
			{
				return;
			}

			var value = (bool)newValue;
			if (value == true)
			{
				// Controls other than Entry, RadEntry and SearchBar fall through, so the flag does
				// nothing on them.
				switch (bindable)
				{
					case Entry _:
					case RadEntry _:
						view.Effects.Add(new EntryReturnKeyTypeEffect());
						break;
					case SearchBar _:
						view.Effects.Add(new SearchBarKeyTypeEffect());
						break;
				}
			}
			else
			{
				switch (bindable)
				{
					case Entry _:
					case RadEntry _:
						RemoveEffect(view, typeof(EntryReturnKeyTypeEffect));
						break;
					case SearchBar _:
						RemoveEffect(view, typeof(SearchBarKeyTypeEffect));
						break;
				}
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
			// Exact-type match; removes the first effect of that type, or nothing if none is
			// attached.
			Effect effect = view.Effects.FirstOrDefault(e => e.GetType().Equals(type));
			RemoveEffect(view, effect);
		}
	}
}
