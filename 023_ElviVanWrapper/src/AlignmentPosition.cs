/*
 * Declares three alignments, numbered by default as Left = 0, Center = 1 and Right = 2.
 */
namespace ElviVanWrapper
{
    public enum AlignmentPosition
    {
        Left,
        Center,
        Right
    }
}
