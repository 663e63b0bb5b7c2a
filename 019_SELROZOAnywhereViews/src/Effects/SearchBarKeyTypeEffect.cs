/*
 * Stateless routing effect; ReturnKeyTypeEffect adds it to SearchBar controls when HasKeyType is
 * true.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class SearchBarKeyTypeEffect : RoutingEffect
    {
        public SearchBarKeyTypeEffect() : base("CALNOREN.SearchBarKeyTypeEffect")
        {
        }
	}
}
