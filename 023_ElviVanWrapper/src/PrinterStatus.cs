/*
 * Adapts the library's status object to IPrinterStatus by holding it in one private field and
 * forwarding every getter to the member of the same name. The wrapper stores no values of its own.
 * Each property read goes to the wrapped object at the moment it is called, so the result reflects
 * whatever that object holds then.
 */
using System.Collections.Generic;

namespace ElviVanWrapper
{
    public class PrinterStatus : IPrinterStatus
    {
        /// <summary>
        /// This field is assigned only in the constructor. No getter checks it for null, so
        /// constructing with null succeeds, and the first property read then throws
        /// NullReferenceException.
        /// </summary>
        private Com.Mivadex.Elvivan.StarPrinterStatus starPrinterStatus;

        /// <summary>
        /// Stores the reference as given, with no validation.
        /// </summary>
        public PrinterStatus(Com.Mivadex.Elvivan.StarPrinterStatus starPrinterStatus)
        {
            this.starPrinterStatus = starPrinterStatus;
        }

        /// <summary>
        /// Each getter below is a one-line forward with the same name and type as the interface
        /// member. Adding a member to IPrinterStatus therefore needs a matching forward here, or
        /// the class stops compiling.
        /// </summary>
        public bool BlackMarkError { get => starPrinterStatus.BlackMarkError; }
        public bool CompulsionSwitch { get => starPrinterStatus.CompulsionSwitch; }
        public bool CoverOpen { get => starPrinterStatus.CoverOpen; }
        public bool CutterError { get => starPrinterStatus.CutterError; }
        public bool EtbAvailable { get => starPrinterStatus.EtbAvailable; }
        public int EtbCounter { get => starPrinterStatus.EtbCounter; }
        public bool HeadThermistorError { get => starPrinterStatus.HeadThermistorError; }
        public bool HeadUpError { get => starPrinterStatus.HeadUpError; }
        public bool MechError { get => starPrinterStatus.MechError; }
        public bool Offline { get => starPrinterStatus.Offline; }
        public bool OverTemp { get => starPrinterStatus.OverTemp; }
        public bool PageModeCmdError { get => starPrinterStatus.PageModeCmdError; }
        public bool PeelerPaperPresent { get => starPrinterStatus.PeelerPaperPresent; }
        public bool PresenterPaperJamError { get => starPrinterStatus.PresenterPaperJamError; }
        public bool PresenterPaperPresent { get => starPrinterStatus.PresenterPaperPresent; }
        public int PresenterState { get => starPrinterStatus.PresenterState; }
        /// <summary>
        /// Raw and RawLength are forwarded independently, and the wrapper does not check that
        /// RawLength matches the count of Raw.
        /// </summary>
        public IList<byte> Raw { get => starPrinterStatus.Raw; }
        public int RawLength { get => starPrinterStatus.RawLength; }
        public bool ReceiptBlackMarkDetection { get => starPrinterStatus.ReceiptBlackMarkDetection; }
        public bool ReceiptPaperEmpty { get => starPrinterStatus.ReceiptPaperEmpty; }
        public bool ReceiptPaperNearEmptyInner { get => starPrinterStatus.ReceiptPaperNearEmptyInner; }
        public bool ReceiptPaperNearEmptyOuter { get => starPrinterStatus.ReceiptPaperNearEmptyOuter; }
        public bool ReceiveBufferOverflow { get => starPrinterStatus.ReceiveBufferOverflow; }
        public bool SlipBOF { get => starPrinterStatus.SlipBOF; }
        public bool SlipCOF { get => starPrinterStatus.SlipCOF; }
        public bool SlipPaperPresent { get => starPrinterStatus.SlipPaperPresent; }
        public bool SlipTOF { get => starPrinterStatus.SlipTOF; }
        public bool StackerFull { get => starPrinterStatus.StackerFull; }
        public bool UnrecoverableError { get => starPrinterStatus.UnrecoverableError; }
        public bool ValidationPaperPresent { get => starPrinterStatus.ValidationPaperPresent; }
        public bool VoltageError { get => starPrinterStatus.VoltageError; }
    }
}
