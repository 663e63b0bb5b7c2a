// The loaders ScannerConfigModal.2's code-built InitializeComponent and .5 call by name; each hands on to the piece
// that holds the body: step 1 pairing barcode (.3), step 2 Bluetooth settings (.4), step 3 scanner status (.5),
// the slide view's content presenter (.3) and the busy overlay (.6).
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
