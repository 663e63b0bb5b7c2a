/*
 * Contract exposing two lists of shell sections: the current items and the removed items.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IIsVisibleProvider
    {
        IList<ShellSection> Items { get; }
        IList<ShellSection> RemovedItems { get; }        
    }
}
