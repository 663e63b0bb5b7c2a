/*
 * Stateless routing effect; ReturnKeyTypeEffect adds it to Entry and RadEntry controls when
 * HasKeyType is true.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class EntryReturnKeyTypeEffect : RoutingEffect
    {
        public EntryReturnKeyTypeEffect() : base("CALNOREN.EntryReturnKeyTypeEffect")
        {
        }
	}
}
