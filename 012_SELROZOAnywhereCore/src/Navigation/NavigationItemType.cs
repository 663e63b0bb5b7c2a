/*
 * Three item kinds, with values 0 to 2 in declared order.
 */
namespace SELROZO.Anywhere.Core.Navigation
{
    public enum NavigationItemType
    {
        TabItem,
        MenuItem,
        Routable
    }
}
