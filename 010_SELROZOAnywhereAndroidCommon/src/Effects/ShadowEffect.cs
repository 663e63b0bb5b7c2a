/*
 * Gives an Android view a native shadow when the effect attaches, using the shared cross-platform
 * ShadowEffect settings found on the element. Radius becomes Elevation and the mean of DistanceX
 * and DistanceY becomes TranslationZ.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using SELROZO.Anywhere.Android.Common.Helpers;
using System;
using System.Linq;
using Xamarin.Forms;
using Dravilio.Logging.Common.Interfaces;
using TinyIoC;
using Xamarin.Forms.Platform.Android;
using XApp = Xamarin.Forms.Application;
using View = Android.Views.View;
using SELROZO.Anywhere.Views.Effects;
using SELROZO.Anywhere.Common;


namespace SELROZO.Anywhere.Android.Common.Effects
{
    public class ShadowEffect : PlatformEffect
    {
        static readonly IYuleLog Logger;

        protected override void OnAttached()
        {
            try
            {
                // Uses the native control if there is one, otherwise the container view; with
                // neither, nothing is applied.
                var control = Control ?? Container;
                if (control is null) return;

                if (Element.Effects.FirstOrDefault(e => e is SELROZO.Anywhere.Views.Effects.ShadowEffect) is SELROZO.Anywhere.Views.Effects.ShadowEffect settings)
                {
                    var elevation = settings.Radius;
                    control.Elevation = elevation;
                    // Dividing by 2f gives fractional results, e.g. DistanceX 3 and DistanceY 4
                    // give 3.5.
                    control.TranslationZ = (settings.DistanceX + settings.DistanceY) / 2f;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so attaching still completes.
                Logger.Error(() => ex.Message, ex, method: nameof(OnAttached));
            }
        }

        /// <summary>
        /// Elevation and TranslationZ set in OnAttached are not reset here.
        /// </summary>
        protected override void OnDetached()
        {
        }

        static ShadowEffect()
        {
            var container = TinyIoCContainer.Current;
            var parameters = new NamedParameterOverloads { { "type", typeof(ShadowEffect) } };
            // Resolved once for the class, with this effect's type passed as the "type" parameter.
            Logger = container.Resolve<IYuleLog>(parameters);
        }
    }
}
