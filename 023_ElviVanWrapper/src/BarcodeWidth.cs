/*
 * Nine width modes; the numbering is offset by one, so Mode1 has value 0 and Mode9 has value 8.
 */
namespace ElviVanWrapper
{
    public enum BarcodeWidth
    {
        Mode1,
        Mode2,
        Mode3,
        Mode4,
        Mode5,
        Mode6,
        Mode7,
        Mode8,
        Mode9
    }
}
