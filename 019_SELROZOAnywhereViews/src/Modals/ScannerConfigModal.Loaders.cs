// The loaders ScannerConfigModal.InitializeComponent.cs's code-built InitializeComponent and ScannerStatusView.cs call by name; each hands on to the piece
// that holds the body: step 1 pairing barcode (BarcodeTemplate.cs), step 2 Bluetooth settings (BluetoothSettingsView.cs), step 3 scanner status (ScannerStatusView.cs),
// the slide view's content presenter (BarcodeTemplate.cs) and the busy overlay (BusyIndicatorTemplates.cs).
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class ScannerConfigModal
    {
        private object LoadStep1Template() => CreateBarcodeTemplate().CreateContent();

        private object LoadStep2Template() => CreateBluetoothSettingsView();

        private object LoadStep3Template() => CreateScannerStatusView();

        private object LoadSlideViewControlTemplate() => CreateContentPresenterTemplate().CreateContent();

        private object LoadBusyContentTemplate() => new BusyIndicatorTemplates.BusyContentTemplate().LoadDataTemplate();
    }
}
