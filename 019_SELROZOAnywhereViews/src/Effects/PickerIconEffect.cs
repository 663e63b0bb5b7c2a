/*
 * Stateless routing effect; IconEffect adds it to Picker controls when HasIcon is true.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class PickerIconEffect : RoutingEffect
    {
        public PickerIconEffect() : base("CALNOREN.PickerIconEffect")
        {
        }
	}
}
