/*
 * Eight emulation values; None is 0, so an unset field of this type reads as None.
 */
namespace ElviVanWrapper
{
    public enum ElviVanExtEmulation
    {
        None,
        StarPRNT,
        StarLine,
        StarGraphic,
        EscPos,
        EscPosMobile,
        StarDotImpact,
        StarPRNTL,
    }
}
