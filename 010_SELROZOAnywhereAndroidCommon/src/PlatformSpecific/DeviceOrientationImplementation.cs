/*
 * Reports portrait or landscape from the default display's rotation. Rotations of 0 and 180
 * degrees count as portrait, and 90 and 270 as landscape. The rotation is relative to the
 * display's natural orientation, not to the screen's current width and height.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class DeviceOrientationImplementation : IDeviceOrientation
    {
        #region IDeviceOrientation implementation

        public DeviceOrientation GetOrientation()
        {
            // GetSystemService returns a Java object, so JavaCast is needed to use it as
            // IWindowManager.
            var windowManager = Application.Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            SurfaceOrientation rotation = windowManager.DefaultDisplay.Rotation;
            bool isPortrait = rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180 ? true : false;

            return isPortrait ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
        }

        #endregion
    }
}
