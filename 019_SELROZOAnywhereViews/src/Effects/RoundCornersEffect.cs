/*
 * RoutingEffect that also owns the attached CornerRadius property: a positive radius attaches one
 * RoundCornersEffect to the view, and zero detaches it.
 */
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class RoundCornersEffect : RoutingEffect
	{
		public RoundCornersEffect() : base("CALNOREN.RoundCornersEffect") { }

		public static readonly BindableProperty CornerRadiusProperty =
		BindableProperty.CreateAttached("CornerRadius", typeof(int), typeof(RoundCornersEffect),
			defaultValue: 0, propertyChanged: OnCornerRadiusChanged);

		public static int GetCornerRadius(BindableObject view) => (int)view.GetValue(CornerRadiusProperty);
		public static void SetCornerRadius(BindableObject view, int value) => view.SetValue(CornerRadiusProperty, value);


		/// <summary>
		/// Runs only when the stored radius actually changes.
		/// </summary>
		static void OnCornerRadiusChanged(BindableObject bindable, object oldValue, object newValue)
		{
			View view = bindable as View;
			if (view == null)
			{
				return;
			}

			int value = (int)newValue;
			// Example: 8 with none attached adds one; 12 afterwards finds it and adds none; 0
			// removes it; -5 neither adds nor removes.
			RoundCornersEffect effect = view.Effects.OfType<RoundCornersEffect>().FirstOrDefault();
			if (value > 0 && effect == null)
			{
				view.Effects.Add(new RoundCornersEffect());
			}

			if (value == 0 && effect != null)
			{
				view.Effects.Remove(effect);
			}
		}
	}
}
