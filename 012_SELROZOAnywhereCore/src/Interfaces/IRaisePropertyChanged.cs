/*
 * Change-notifying contract that raises events either by property name or asynchronously from a
 * lambda expression such as () => Title.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
    /// <summary>
    /// Raise property changed interface.
    /// </summary>
    public interface IRaisePropertyChanged : INotifyPropertyChanged
    {
        void RaisePropertyChanged(string propertyName);
        Task RaisePropertyChanged<T>(Expression<Func<T>> property);
    }
}
