// Stand-in for Telerik UI for Xamarin, Telerik.XamarinForms.Common (not served by any registry here): namespaces the
// views import without using a type from them; one internal type makes each namespace exist.
namespace Telerik.XamarinForms.Common.Data
{
    internal static class NamespaceAnchor { }
}

namespace Telerik.XamarinForms.Common.Pagers
{
    internal static class NamespaceAnchor { }
}
