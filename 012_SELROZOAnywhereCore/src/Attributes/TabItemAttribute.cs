/*
 * Attribute for tab entries that extends the routable attribute with a title, an icon, a tab
 * index, and flyout and tab item type names. The route, content name and register flag are handed
 * to the base attribute.
 */
using SELROZO.Anywhere.Core.Interfaces;
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
    /// <summary>
    /// Enum with a single member, Root, which has the value 0.
    /// </summary>
    public enum TabbedPosition
    {
        Root = 0
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TabItemAttribute : RoutableAttribute
    {
        public string Title { get; }
        public string Icon { get; }
        public int TabIndex { get; }
        public string FlyoutType { get; }
        public string TabItemType { get; }

        /// <summary>
        /// tabIndex defaults to 0 and register to true. A null or empty route makes the base Route
        /// getter fall back to the view type's name.
        /// </summary>
        public TabItemAttribute(
            Type viewType,
            Type viewModelType,
            string flyoutType,
            string tabItemType,
            string route = default,
            string contentName = default,
            string title = default,
            string icon = default,
            int tabIndex = default,
            bool register = true) : base(viewType, viewModelType, route, contentName, register)
        {
            Title = title;            
            Icon = icon;            
            TabIndex = tabIndex;
            FlyoutType = flyoutType;
            TabItemType = tabItemType;
        }
    }
}
