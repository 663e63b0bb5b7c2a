/*
 * Registers the receipt design and chooses one receipt printer provider in the TinyIoC container.
 * An emulator always gets the debug provider whatever the type, Generic gets the platform
 * provider, and any other type gets the Star provider. Only the Star provider is resolved at once
 * and asked whether a printer is available.
 */
using CALNOREN.Payments.Printers.Common;
using CALNOREN.Payments.Printers.MivaDex.Android;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class ReceiptPrinterInitializer : IReceiptPrinterInitializer
    {
        public void InitializeHardware(PrinterType type)
        {
            // The design is registered before any early return, so every path has it.
            TinyIoCContainer.Current.Register<CALNOREN.Payments.Printers.Common.Interfaces.IReceiptDesign, ReceiptDesign>();

            //Debug device support
            if (DeviceInfo.DeviceType == DeviceType.Virtual)
            {
                TinyIoCContainer.Current.Register<CALNOREN.Payments.Printers.Common.Interfaces.IReceiptPrinterProvider, DebugReceiptPrinterProvider>();
                return;
            }

            //Generic single printer provider support
            if (type == PrinterType.Generic)
            {
                TinyIoCContainer.Current.Register<CALNOREN.Payments.Printers.Common.Interfaces.IReceiptPrinterProvider, PlatformPrinterProvider>();
                return;
            }

            //Specific manufacturer provider support
            TinyIoCContainer.Current.Register<CALNOREN.Payments.Printers.Common.Interfaces.IReceiptPrinterProvider, StarReceiptPrinterProvider>();
            // Resolving right after registering creates the provider so PrinterAvailable runs
            // during initialization, and its result is not used here.
            var provider = TinyIoCContainer.Current.Resolve<CALNOREN.Payments.Printers.Common.Interfaces.IReceiptPrinterProvider>();
            provider.PrinterAvailable();
        }
    }
}
