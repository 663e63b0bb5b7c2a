// Stand-in for Telerik UI for Xamarin, Telerik.XamarinForms.DataGrid (not served by any registry here): a namespace
// the views import without using a type from it; one internal type makes it exist.
namespace Telerik.XamarinForms.DataGrid.Commands
{
    internal static class NamespaceAnchor { }
}
