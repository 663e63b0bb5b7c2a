/*
 * Empty routing effect; the base constructor's id string chooses the platform implementation.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class ListViewSizeToContentEffect : RoutingEffect
	{
		public ListViewSizeToContentEffect() : base("CALNOREN.ListViewSizeToContentEffect")
		{
		}

	}
}
