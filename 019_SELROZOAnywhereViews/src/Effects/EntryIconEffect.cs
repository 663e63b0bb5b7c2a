/*
 * Routing effect with no state; IconEffect adds it to Entry and RadEntry controls.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class EntryIconEffect : RoutingEffect
    {
        public EntryIconEffect() : base("CALNOREN.EntryIconEffect")
        {
        }
	}
}
