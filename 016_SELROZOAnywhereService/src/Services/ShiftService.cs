/*
 * Shift operations over the endpoint client, mapping app Shift objects to MobileShift before
 * sending and mapping replies back, except CloseOutShift, which returns the endpoint's mobile
 * result unmapped.
 */
using System.Collections.Generic;
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class ShiftService : ServiceBase, IShiftService
    {
        public ShiftService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper)
        { }

        public ShiftStartEndResult StartEndShift(Shift shift)
        {
            var mobileShift = Mapper.Map<Shift, MobileShift>(shift);
            return Mapper.Map<MobileShiftStartEndResult, ShiftStartEndResult>(Endpoint.StartEndShift(mobileShift));
        }

        public IEnumerable<Shift> GetShifts(DateTime startDate, string deviceName)
        {
            return Mapper.Map<IEnumerable<MobileShift>, IEnumerable<Shift>>(Endpoint.GetShifts(startDate, deviceName));
        }

        public MobileShiftStartEndResult CloseOutShift(string token, Shift shift)
        {
            var mobileShift = Mapper.Map<Shift, MobileShift>(shift);
            // Currencies are mapped separately and assigned after the shift map, so the endpoint
            // gets these converted currencies whatever the shift map put in MobileShiftCurrencies.
            var mobileShiftCurrencies = Mapper.Map<List<ShiftCurrencies>, List<MobileShiftCurrencies>>(shift.ShiftCurrencies);
            mobileShift.MobileShiftCurrencies = mobileShiftCurrencies;
            // The token goes to the endpoint untouched, alongside the shift with its currencies
            // attached.
            return Endpoint.CloseOutShift(token, mobileShift);
        }

        public Shift GetShiftByKey(string shiftKey)
        {
            return Mapper.Map<MobileShift, Shift>(Endpoint.GetShiftByKey(shiftKey));
        }
    }
}
