using SELROZO.Anywhere.Common;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// A layout the user can pick for a list page (list or tiles), with the icon glyph that shows it.
    /// </summary>
    public class LayoutOption
    {
        public LayoutOption(LayoutType layoutType, string icon)
        {
            LayoutType = layoutType;
            Icon = icon;
        }

        public LayoutType LayoutType { get; }

        public string Icon { get; }
    }
}
