/*
 * Routing effect with no state; the id string resolves to its platform implementation.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class SideDrawerTouchTargetEffect : RoutingEffect
	{
	    public SideDrawerTouchTargetEffect() : base("CALNOREN.SideDrawerTouchTargetEffect")
		{
		}
	}
}
