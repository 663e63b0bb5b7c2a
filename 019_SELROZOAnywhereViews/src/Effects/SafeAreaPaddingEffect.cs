/*
 * Stateless routing effect; SafeArea adds it when HasSafeArea becomes true.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class SafeAreaPaddingEffect : RoutingEffect
    {
        public SafeAreaPaddingEffect() : base("CALNOREN.SafeAreaPaddingEffect")
        {
        }
	}
}
