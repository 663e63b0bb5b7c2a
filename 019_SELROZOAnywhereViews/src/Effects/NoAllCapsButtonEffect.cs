/*
 * Routing effect with no properties; its id string resolves to the platform effect.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class NoAllCapsButtonEffect : RoutingEffect
	{
		public NoAllCapsButtonEffect() : base("CALNOREN.NoAllCapsButtonEffect")
		{
		}
	}
}
