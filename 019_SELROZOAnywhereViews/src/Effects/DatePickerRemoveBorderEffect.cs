/*
 * Empty routing effect; Xamarin.Forms resolves the id string to the platform effect that does the
 * work.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Effects
{
	public class DatePickerRemoveBorderEffect : RoutingEffect
    {
        public DatePickerRemoveBorderEffect() : base("CALNOREN.DatePickerRemoveBorderEffect")
        {
        }
	}
}
