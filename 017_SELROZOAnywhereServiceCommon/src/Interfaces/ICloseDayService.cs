/*
 * Declares shift-user listing, adding and deleting, plus an end-of-day sales summary lookup;
 * deletion also reports through AddShiftUserResult.
 */
using SELROZO.Anywhere.Models;
namespace SELROZO.Anywhere.Service.Common.Interfaces;
public interface ICloseDayService
{
    IEnumerable<ShiftUser> GetShiftUsers();

    AddShiftUserResult AddShiftUser(ShiftUser shiftUser);

    EODSalesSummary GetEODSalesSummary(string shiftKey, string deviceName, string startDate);

    AddShiftUserResult DeleteShiftUser(ShiftUser shiftUser);
}
