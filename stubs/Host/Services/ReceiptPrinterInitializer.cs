// Stand-in for 010's ReceiptPrinterInitializer (Android: the debug printer on an emulator, the Android print service
// for a generic printer, else a Star printer): this machine's printer is the receipt file printer, whatever type the
// user picked.
using CALNOREN.Payments.Printers.Common;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;

namespace SELROZO.Anywhere.Host.Services
{
    /// <summary>
    /// Picks the receipt printer provider for the container; the last Register call for the interface decides which
    /// one is resolved later.
    /// </summary>
    public class ReceiptPrinterInitializer : IReceiptPrinterInitializer
    {
        public void InitializeHardware(PrinterType type)
        {
            TinyIoCContainer.Current.Register<CALNOREN.Payments.Printers.Common.Interfaces.IReceiptDesign, ReceiptDesign>();

            TinyIoCContainer.Current.Register<CALNOREN.Payments.Printers.Common.Interfaces.IReceiptPrinterProvider, FileReceiptPrinterProvider>();
        }
    }
}
