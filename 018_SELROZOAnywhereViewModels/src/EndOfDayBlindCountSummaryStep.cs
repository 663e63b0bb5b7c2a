/*
 * Holds the data for the second end-of-day step, a blind count summary: the sales summary, the
 * starting cash and the selected shift. Each is a property that stores its value through
 * SetProperty. The step reports itself valid unconditionally, but changing the selected shift
 * still raises a change notice for IsValid.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Models;
using System;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Defines an EndofDay step with a high level summary of the sales without showing specific payment methods.
    /// </summary>
    public class EndOfDayBlindCountSummaryStep : Notifier, IEndofDayStep
    {
        private EODSalesSummary _eodSalesSummary;
        private decimal _startingCash;
        private Shift _selectedShiftUser;

        public EndOfDayBlindCountSummaryStep(Action buttonClickAction)
        {
        }
        public int Step => 2;

        public bool IsValid => true;

        public EODSalesSummary EODSalesSummary
        {
            get => _eodSalesSummary;
            set
            {
                SetProperty(ref _eodSalesSummary, value);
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

        public Shift SelectedShiftUser
        {
            get => _selectedShiftUser;
            set
            {
                SetProperty(ref _selectedShiftUser, value);
                // IsValid is notified separately because it is a different property from the one
                // SetProperty just stored.
                RaisePropertyChanged(nameof(IsValid));
            }
        }
    }
}
