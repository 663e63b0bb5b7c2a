/*
 * Keyed value store plus a navigation item list and a main flyout name. Push stores a value under
 * a key, and typed Push takes an IParameter. Pop and Peek read by key and accept an optional flag.
 */
using SELROZO.Anywhere.Core.Navigation;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Interfaces
{    
    public interface INavigationContext
    {
        List<NavigationItem> NavigationItems { get; }

        string MainFlyout { get; set; }

        void Push(string key, object value);

        void Push<T>(T value) where T:IParameter;

        T Pop<T>(string key, bool optional = false);

        object Pop(string key, bool optional = false);

        T Peek<T>(string key, bool optional = false);

        object Peek(string key, bool optional = false);       
    }


}
