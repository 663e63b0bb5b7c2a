using System;

namespace SELROZO.Anywhere.ViewModels.DirtyMonitoring
{
    /// <summary>
    /// Marks a view model property whose value counts when the view model tells whether it is dirty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IsDirtyMonitoringAttribute : Attribute
    {
    }
}
