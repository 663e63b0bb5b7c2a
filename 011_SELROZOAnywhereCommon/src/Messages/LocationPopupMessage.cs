/*
 * Message carrying the location-enabled flag, an optional selected POS location (null by default)
 * and an open-popup flag. Only SelectedPOSLocation has a setter, so it alone can change after
 * construction.
 */
using SELROZO.Anywhere.Models;
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class LocationPopupMessage: TinyMessageBase
    {
        public LocationPopupMessage(object sender, bool active, School selectedPOSLocation = null, bool openPopup = false):base(sender)
        {
            LocationEnabled = active;
            SelectedPOSLocation = selectedPOSLocation;
            OpenPopup = openPopup;
        }

        public bool LocationEnabled { get; }
        public School SelectedPOSLocation { get; set; }
        public bool OpenPopup { get; }
    }
}
