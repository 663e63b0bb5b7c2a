// Stand-in for Xamarin.CommunityToolkit (not served by any registry here): namespaces the code imports without
// using a type from them; one internal type makes each namespace exist.
namespace Xamarin.CommunityToolkit.Behaviors
{
    internal static class NamespaceAnchor { }
}

namespace Xamarin.CommunityToolkit.Effects
{
    internal static class NamespaceAnchor { }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    internal static class NamespaceAnchor { }
}

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    internal static class NamespaceAnchor { }
}
