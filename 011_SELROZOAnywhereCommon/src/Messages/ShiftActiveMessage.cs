/*
 * Message carrying the shift-active flag, also held as Content, plus an IsLoggedin flag.
 * IsLoggedin defaults to false and stays settable after construction.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class ShiftActiveMessage: GenericTinyMessage<bool>
    {
        public ShiftActiveMessage(object sender, bool active, bool isLoggedin = false) : base(sender, active)
        {
            ShiftActive = active;
            IsLoggedin = isLoggedin;
        }

        public bool ShiftActive { get; }

        public bool IsLoggedin { get; set; }
    }
}
