/*
 * Cart kinds; several names are aliases sharing App's or Web's value.
 */
namespace SELROZO.Anywhere.Common.Messages
{
    public enum CartType
    {
        App,
        Web,
        Basket = App,
        Standard = App,
        WebOrders = Web,
        PayInPerson = Web,
        REGISTRATION = Web,
        /// <summary>
        /// Follows REGISTRATION, which equals Web (1), so this is 2.
        /// </summary>
        StoreForward
    };
}
