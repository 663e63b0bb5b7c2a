/*
 * Holds one device's shifts for the close-of-day report and totals how much the cash changed
 * across them, counting only closed shifts.
 */
using System.Linq;
using System.Collections.ObjectModel;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels
{
	public class CloseDaySessionReportGroup : ViewModelBase
	{
		private ObservableCollection<Shift> _shifts = new ObservableCollection<Shift>();

		public string DeviceName
		{
			get; set;
		}

		public ObservableCollection<Shift> Shifts
		{
			get => _shifts;
			set => SetProperty(ref _shifts, value);
		}

		public decimal TotalCashChanged
		{
			get
			{
				if (Shifts == null || Shifts.Count == 0)
				{
					return decimal.Zero;
				}
				return Shifts.Sum((s) =>
				{
					// Example: a closed shift that started at 100 and ended at 250 adds 150, while
					// an open shift adds 0 whatever its cash values.
					return s.ShiftClosed ? s.EndingCash - s.StartingCash : decimal.Zero;
				});
			}
		}
	}
}
