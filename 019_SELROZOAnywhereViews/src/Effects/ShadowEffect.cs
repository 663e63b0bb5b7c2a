/*
 * Routing effect holding shadow radius, colour and X/Y offsets as plain CLR properties, which are
 * not bindable properties.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class ShadowEffect : RoutingEffect
	{
		public float Radius { get; set; }

		public Color Color { get; set; }

		public float DistanceX { get; set; }

		public float DistanceY { get; set; }

		public ShadowEffect() : base("CALNOREN.ShadowEffect") { }
	}
}
