/*
 * Four logo sizes, running from Normal = 0 to DoubleWidthDoubleHeight = 3.
 */
namespace ElviVanWrapper
{
    public enum LogoSize
    {
        Normal,
        DoubleWidth,
        DoubleHeight,
        DoubleWidthDoubleHeight
    }
}
