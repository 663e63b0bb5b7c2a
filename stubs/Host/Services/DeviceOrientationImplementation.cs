// Stand-in for 010's DeviceOrientationImplementation (Android's display rotation): this machine's display is never
// rotated from its natural orientation, and Android counts rotation 0 (as 180) as portrait, whatever the shape.
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Host.Services
{
    public class DeviceOrientationImplementation : IDeviceOrientation
    {
        public DeviceOrientation GetOrientation()
        {
            return DeviceOrientation.Portrait;
        }
    }
}
