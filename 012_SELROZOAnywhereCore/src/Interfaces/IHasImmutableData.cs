/*
 * Change-notifying object that exposes read-only data; TData is covariant, so it can be used as a
 * wider type.
 */
using System.ComponentModel;

namespace SELROZO.Anywhere.Core.Interfaces
{    
    public interface IHasImmutableData<out TData>: INotifyPropertyChanged
    {       
        TData Data { get; }
    }

}
