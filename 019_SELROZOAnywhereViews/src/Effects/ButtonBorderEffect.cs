/*
 * Routing effect with no properties; the id passed to the base picks the platform version.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class ButtonBorderEffect : RoutingEffect
	{
		public ButtonBorderEffect() : base("CALNOREN.ButtonBorderEffect")
		{
		}
	}
}
