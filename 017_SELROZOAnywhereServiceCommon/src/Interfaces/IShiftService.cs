/*
 * Declares starting or ending a shift, listing shifts for a device from a DateTime, closing one
 * out with a token, and fetching one by key. CloseOutShift returns the Mobile result type.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IShiftService
{
    ShiftStartEndResult StartEndShift(Shift mobileShift);

    IEnumerable<Shift> GetShifts(DateTime startDate, string deviceName);

    MobileShiftStartEndResult CloseOutShift(string token, Shift mobileShift);

    Shift GetShiftByKey(string shiftKey);
}
