using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Navigation
{
    /// <summary>
    /// Describes one shell entry. All members are plain settable properties with no checks, so null
    /// values are kept as given.
    /// </summary>
    public class NavigationItem {
     
        public string Title { get; set; }

        public DataTemplate Template { get; set; }
        
        public ImageSource Image { get; set; } 
        
        public string Route { get; set; }
        
        /// <summary>
        /// Not required on the MenuBaseItems as long OnAppearing methods in either the TabShellViewModel do all of the Setting of the child view models.
        /// </summary>
        public int TabIndex { get; set; }
        public NavigationItemType NavigationItemType { get; set; }
        public Type ViewType { get; set; }
        
        /// <summary>
        /// Enum values are held as strings and parsed by whoever reads them.
        /// </summary>
        public string EnumValue { get; set; }
        public string TabEnumValue { get; set; }

        // Used for foundation to pass an enum, for experimentation!!
        public string CommandParameter { get; set; }
    }
}
