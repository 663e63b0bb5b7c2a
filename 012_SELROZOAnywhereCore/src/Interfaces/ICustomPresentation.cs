/*
 * Set of presentation flags plus a string dictionary. The interface is marked obsolete with error
 * set to true, so any reference to it fails to compile.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Core.Interfaces
{
    [Obsolete("Stop!", true)]
    public interface ICustomPresentation
    {
        bool WrapInNavigationPage { get; set; }
        bool Animated { get; set; }
        bool NoHistory { get; set; }
        bool ShowNavigationBar { get; set; }
        bool ShowAsModal { get; set; }
        Dictionary<string, string> Bag { get; set; }
    }
}
