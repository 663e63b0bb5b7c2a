/*
 * Names the Star printer emulations: ESC/POS mobile, StarPRNT, StarLine and StarGraphic.
 */
namespace CALNOREN.Payments.Printers.Common.MivaDex
{
    public enum StarPrinterEmulationType
    {
        EscPosMobile,
        StarPRNT,
        StarLine,
        StarGraphic
    };

}
