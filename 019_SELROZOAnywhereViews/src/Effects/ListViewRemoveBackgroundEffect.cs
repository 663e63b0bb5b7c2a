/*
 * Routing effect with no state; the id string selects its platform implementation for list views.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class ListViewRemoveBackgroundEffect : RoutingEffect
	{
		public ListViewRemoveBackgroundEffect() : base("CALNOREN.ListViewRemoveBackgroundEffect")
		{
		}
	}
}
