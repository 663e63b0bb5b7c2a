/*
 * Class-level attribute, which may appear several times on one class, that pairs a view type and
 * view-model type with menu entry data: a menu item type name, a command parameter, and an
 * optional title and icon.
 */
using SELROZO.Anywhere.Core.Interfaces;
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MenuItemAttribute : MvvmAttribute
    {
        public string Title { get; }
        public string Icon { get; }
        public string CommandParameter { get; }
        public string MenuItemType { get; }

        /// <summary>
        /// Title and icon stay null when omitted. The view and view-model types are passed to the
        /// base attribute, which stores them.
        /// </summary>
        public MenuItemAttribute(
            Type viewType,
            Type viewModelType,
            string menuItemType,
            string commandParameter,
            string title = default,            
            string icon = default) : base(viewType, viewModelType)
        {
            Title = title;
            Icon = icon;
            MenuItemType = menuItemType;
            CommandParameter = commandParameter;
        }
    }
}
