/*
 * Numeric codes for how card data was entered, from manual to chip fallback swipe.
 */
namespace CALNOREN.Card.Reader.PAX.Client.Enums
{
    public enum EntryMode
    {
        Manual = 0,
        Swipe = 1,
        Contactless = 2,
        Scanner = 3,
        Chip = 4,
        ChipFallBackSwipe = 5
    }
}
