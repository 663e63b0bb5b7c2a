/*
 * Contract that sets up receipt printer hardware for a given PrinterType.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IReceiptPrinterInitializer
    {
        void InitializeHardware(PrinterType type);
    }
}
