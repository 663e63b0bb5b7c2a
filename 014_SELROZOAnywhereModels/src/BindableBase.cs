/*
 * Minimal INotifyPropertyChanged base. SetProperty writes a new value into a backing field and
 * raises PropertyChanged only when the value actually differs.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SELROZO.Anywhere.Models
{
	public class BindableBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName = null)
		{
			// A null name is dropped instead of raising an event, so calling with no argument
			// notifies nothing.
			if (propertyName == null)
				return;

			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// CallerMemberName fills propertyName with the calling property's name, so setters need
		/// not pass it.
		/// </summary>
		protected void SetProperty<T>(ref T originalValue, T newValue, [CallerMemberName] string propertyName = null)
		{
			// object.Equals handles null on either side, so assigning null over null returns early
			// without notifying.
			if (object.Equals(originalValue, newValue))
				return;
			originalValue = newValue;
			OnPropertyChanged(propertyName);
		}
	}
}
