/*
 * Message carrying a device orientation. BaseContentPage publishes it each time it sets an
 * orientation.
 */
namespace SELROZO.Anywhere.Common.Messages
{
    public class OrientationChangedMessage: TinyMessenger.TinyMessageBase
    {
        public OrientationChangedMessage(object sender, DeviceOrientation orientation) : base(sender)
        {
            Orientation = orientation;
        }

        public DeviceOrientation Orientation { get; }
    }
}
