/*
 * Declares a read-only printer status in which every member is a getter. Most members are bool
 * flags for errors, paper, cover and slip states. EtbCounter, PresenterState and RawLength are
 * ints, and Raw exposes the status bytes as IList<byte>.
 */
using System.Collections.Generic;

namespace ElviVanWrapper
{
    public interface IPrinterStatus
    {
        bool BlackMarkError { get; }
        bool CompulsionSwitch { get; }
        bool CoverOpen { get; }
        bool CutterError { get; }
        bool EtbAvailable { get; }
        int EtbCounter { get; }
        bool HeadThermistorError { get; }
        bool HeadUpError { get; }
        bool MechError { get; }
        bool Offline { get; }
        bool OverTemp { get; }
        bool PageModeCmdError { get; }
        bool PeelerPaperPresent { get; }
        bool PresenterPaperJamError { get; }
        bool PresenterPaperPresent { get; }
        int PresenterState { get; }
        /// <summary>
        /// Raw and RawLength are separate members, and the interface does not tie their values
        /// together.
        /// </summary>
        IList<byte> Raw { get; }
        int RawLength { get; }
        bool ReceiptBlackMarkDetection { get; }
        bool ReceiptPaperEmpty { get; }
        bool ReceiptPaperNearEmptyInner { get; }
        bool ReceiptPaperNearEmptyOuter { get; }
        bool ReceiveBufferOverflow { get; }
        bool SlipBOF { get; }
        bool SlipCOF { get; }
        bool SlipPaperPresent { get; }
        bool SlipTOF { get; }
        bool StackerFull { get; }
        bool UnrecoverableError { get; }
        bool ValidationPaperPresent { get; }
        bool VoltageError { get; }
    }
}
