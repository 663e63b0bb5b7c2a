/*
 * Routing effect carrying one plain, non-bindable Color property for its platform implementation.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class SliderColorEffect : RoutingEffect
	{
		public Color Color { get; set; }

		public SliderColorEffect() : base("CALNOREN.SliderColorEffect") { }
	}
}
