// Stand-in for Telerik UI for Xamarin, Telerik.XamarinForms.DataControls (not served by any registry here): a namespace
// the views import without using a type from it; one internal type makes it exist.
namespace Telerik.XamarinForms.DataControls.DataForm.Editors
{
    internal static class NamespaceAnchor { }
}
