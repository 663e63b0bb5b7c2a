/*
 * Marker effect with no shared-code logic; the id string selects the platform implementation.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class BorderEffect : RoutingEffect
	{
		public BorderEffect() : base("CALNOREN.BorderEffect")
		{
		}
	}
}
