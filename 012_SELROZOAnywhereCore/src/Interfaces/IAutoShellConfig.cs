/*
 * Read-only settings: an enabled flag plus the types for flyout, menu and tab items.
 */
using System;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IAutoShellConfig
    {
        bool Enabled { get; }
        Type FlyoutItemType { get; }
        Type MenuItemType { get; }
        Type TabItemType { get; }
    }

}
