/*
 * Marker effect that Xamarin.Forms resolves by its id string to a platform implementation.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class BadgeEffect : RoutingEffect
	{
		public BadgeEffect() : base("CALNOREN.BadgeEffect")
		{
		}
	}
}
