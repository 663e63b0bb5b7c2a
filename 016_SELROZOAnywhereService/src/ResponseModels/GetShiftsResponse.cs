/*
 * Shift list in the standard envelope, initialised to an empty list rather than null.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetShiftsResponse : ResponseBase
    {
        public IEnumerable<MobileShift> Items { get; set; } = new List<MobileShift>();
    }
}
