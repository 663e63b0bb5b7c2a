/*
 * Defines a view model that takes Shell navigation query attributes but ignores every one of them
 * and keeps no state.
 */
using SELROZO.Anywhere.Common;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class IPCCheckoutViewModel : ViewModelBase, IQueryAttributable
    {
        public IPCCheckoutViewModel()
        {
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
        }
    }
}
