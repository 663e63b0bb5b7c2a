/*
 * Lists nine barcode symbologies, with default values running from UPCE = 0 to NW7 = 8.
 */
namespace ElviVanWrapper
{
    public enum BarcodeSymbology
    {
        UPCE,
        UPCA,
        JAN8,
        JAN13,
        Code39,
        ITF,
        Code128,
        Code93,
        NW7
    }
}
