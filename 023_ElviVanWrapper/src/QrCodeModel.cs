/*
 * Two QR models, where No1 has value 0 and No2 has value 1.
 */
namespace ElviVanWrapper
{
    public enum QrCodeModel
    {
        No1,
        No2
    }
}
