/*
 * Base class for bindable objects that raise INotifyPropertyChanged events. SetProperty stores a
 * value and raises the event only on a change, and every public and interface raise method routes
 * through the overridable OnPropertyChanged.
 */
namespace SELROZO.Anywhere.Core
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Interfaces;

    public class Notifier : IRaisePropertyChanged, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // subscriber list if another thread unsubscribes in between.
            var handler = PropertyChanged;
            if (handler is null)
            {
                return;
            }

            // A throwing subscriber is written to the console instead of reaching the setter, but
            // subscribers after it in the chain are not called.
            try
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // object.Equals handles null on either side; equal values return false and raise
            // nothing.
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged<TValue>(Expression<Func<TValue>> selector)
        {
            var handler = PropertyChanged;
            string propertyName = (selector.Body as MemberExpression)?.Member.Name;
            if (handler is null)
            {
                return;
            }

            handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        void IRaisePropertyChanged.RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var name = this.GetPropertyNameFromExpression(property);
            // The event is raised on a thread-pool thread, so handlers run off the caller's
            // thread, and the returned task completes after they finish.
            return Task.Run(() => OnPropertyChanged(name));
        }
    }
}
