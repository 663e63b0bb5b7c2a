// Stand-in for Xamarin.Forms' Android system resources (ISystemResourcesProvider): the Device.Styles text styles,
// sized with the platform's named sizes.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Host
{
    public class HostSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary
            {
                [Device.Styles.TitleStyleKey] = LabelStyle(NamedSize.Title),
                [Device.Styles.SubtitleStyleKey] = LabelStyle(NamedSize.Subtitle),
                [Device.Styles.BodyStyleKey] = LabelStyle(NamedSize.Body),
                [Device.Styles.CaptionStyleKey] = LabelStyle(NamedSize.Caption),
                [Device.Styles.ListItemTextStyleKey] = LabelStyle(NamedSize.Medium),
                [Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(NamedSize.Small)
            };
        }

        private static Style LabelStyle(NamedSize size)
        {
            // Sets only the font size, while on Android these styles come from the theme's text
            // appearances.
            return new Style(typeof(Label))
            {
                Setters = { new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) } }
            };
        }
    }
}
