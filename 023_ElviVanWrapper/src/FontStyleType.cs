/*
 * Two font styles, A = 0 and B = 1, so A is the default.
 */
namespace ElviVanWrapper
{
    public enum FontStyleType
    {
        A,
        B
    }
}
