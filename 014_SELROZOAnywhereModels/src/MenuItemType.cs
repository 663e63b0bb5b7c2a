/*
 * Menu entry kinds, valued 0 through 7 by declaration order.
 */
namespace SELROZO.Anywhere.Models
{
    public enum MenuItemType
    {
        Terms,
        Privacy,
        TransactionHistory,
        EndOfDay,
        Settings,
        Shift,
        Acknowledgement,
        OpenCashDrawer
    }
}
