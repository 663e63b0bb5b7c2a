/*
 * Wraps one MobileShift in the standard ResponseBase envelope.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetShiftResponse : ResponseBase
    {
        public MobileShift MobileShift { get; set; }
    }
}
