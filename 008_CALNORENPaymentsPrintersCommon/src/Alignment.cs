/*
 * Lists the three horizontal text alignments a printer request builder can apply.
 */
namespace CALNOREN.Payments.Printers.Common
{
    public enum Alignment
    {
        Left,
        Center,
        Right
    }
}
