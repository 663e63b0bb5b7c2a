/*
 * QR error-correction levels L, M, Q and H, numbered 0 to 3.
 */
namespace ElviVanWrapper
{
    public enum QrCodeLevel
    {
        L,
        M,
        Q,
        H
    }
}
