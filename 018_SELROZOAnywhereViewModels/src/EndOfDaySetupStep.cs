/*
 * Backs the first end-of-day step, where the user chooses either one shift or all shifts to close
 * out. Changing either choice zeroes StartingCash, so the starting cash must be entered after the
 * choice is made. GetShifts builds Shift models from the stored shift records, converting their
 * dates to local time. Its overload keeps only the shifts that started on a given calendar day.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.DataService.Models;
using SELROZO.Anywhere.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Defines a step for the End Of Day process that simply asks the user who they want to close out with and how much starting cash there was.
    /// </summary>
    public class EndOfDaySetupStep : Notifier, IEndofDayStep
    {
        private bool _closeoutAllShifts;
        private List<Shift> _shiftUsers;
        private decimal _startingCash;
        private Shift _selectedShiftUser;

        public EndOfDaySetupStep(List<Shift> shiftUsers, Action buttonClickAction)
        {
            ShiftUsers = shiftUsers;
        }

        public int Step => 1;

        public bool IsValid
        {
            get
            {
                // Valid once either all shifts are chosen or a single shift is selected.
                return CloseoutAllShifts || SelectedShiftUser != null;
            }
        }

        public bool CloseoutAllShifts
        {
            get => _closeoutAllShifts;
            set
            {
                SetProperty(ref _closeoutAllShifts, value);

                // Choosing all shifts clears the single selection. That setter also zeroes the
                // cash and raises IsValid.
                if (_closeoutAllShifts)
                {
                    SelectedShiftUser = null;
                }

                //If a user decides to close out all shifts forget about whatever they entered as starting cash.
                StartingCash = 0;

                RaisePropertyChanged(nameof(IsValid));
            }
        }

        public List<Shift> ShiftUsers
        {
            get => _shiftUsers;
            set
            {
                SetProperty(ref _shiftUsers, value);
            }
        }

        public decimal StartingCash
        {
            get => _startingCash;
            set
            {
                SetProperty(ref _startingCash, value);
            }
        }

        public IEnumerable<Shift> GetShifts()
        {
            // A new DbContext is made on each call. A null EndingDate stays null, and StartingCash
            // is cast to decimal.
            return new DbContext().ShiftRepository.GetAll()
                .Select(mobileShift => new Shift()
                {
                    ShiftKey = mobileShift.Id,
                    StoreKey = mobileShift.StoreKey,
                    CorrelationId = mobileShift.CorrelationId,
                    LastModifiedDate = mobileShift.LastModifiedDate.DateTime,
                    Name = mobileShift.Name,
                    PhoneNumber = mobileShift.PhoneNumber,
                    StartingDate = mobileShift.StartingDate.DateTime.ToLocalTime(),
                    Notes = mobileShift.Notes,
                    EndingDate = mobileShift.EndingDate?.DateTime.ToLocalTime(),
                    StartingCash = (decimal)mobileShift.StartingCash,
                    DeviceName = mobileShift.DeviceName,
                });
        }

        public IEnumerable<Shift> GetShifts(DateTime date)
        {
            // Only the day parts are compared, so a date at 2 PM still matches a shift that
            // started at 8 AM on the same day.
            return GetShifts().Where(s => s.StartingDate.Date == date.Date);
        }

        public Shift SelectedShiftUser
        {
            get => _selectedShiftUser;
            set
            {
                SetProperty(ref _selectedShiftUser, value);

                // Any change of shift, including the null set by CloseoutAllShifts, discards
                // previously entered starting cash.
                StartingCash = 0;

                RaisePropertyChanged(nameof(IsValid));
            }
        }
    }
}
