/*
 * Hosts a XAML-defined layout driven by two bindable properties: a flag that shows or hides a
 * barcode scan popup, and a command for scan results supplied by the binding source. Closing the
 * popup goes through CloseBarcodeScanCommand, which clears the flag.
 */
using System.Windows.Input;
using Xamarin.CommunityToolkit.Behaviors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.StyleControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraScanner : StackLayout
    {
        /// <summary>
        /// Binds two-way by default, so clearing it from CloseBarcodeScanCommand is written back to
        /// the bound source.
        /// </summary>
        public static readonly BindableProperty OpenBarcodeScanPopupProperty = BindableProperty.Create(
     propertyName: nameof(OpenBarcodeScanPopup),
     returnType: typeof(bool),
     declaringType: typeof(CameraScanner),
     defaultValue: false, BindingMode.TwoWay);

        /// <summary>
        /// Binds one-way from the source and is null until a command is bound.
        /// </summary>
        public static readonly BindableProperty OnScanResultBarcodeCommandProperty = BindableProperty.Create(
            nameof(OnScanResultBarcodeCommand),
            typeof(ICommand),
            typeof(CameraScanner),
            default(ICommand),
            defaultBindingMode: BindingMode.OneWay);
        public bool OpenBarcodeScanPopup
        {
            get => (bool)GetValue(OpenBarcodeScanPopupProperty);
            set => SetValue(OpenBarcodeScanPopupProperty, value);
        }

        public ICommand OnScanResultBarcodeCommand
        {
            get => (ICommand)GetValue(OnScanResultBarcodeCommandProperty);
            set => SetValue(OnScanResultBarcodeCommandProperty, value);
        }

        private ICommand _closeBarcodeScanCommand;
        /// <summary>
        /// Created on first access and cached, so every later read returns the same instance.
        /// </summary>
        public ICommand CloseBarcodeScanCommand => _closeBarcodeScanCommand ?? (_closeBarcodeScanCommand = new Command(() =>
        {
            OpenBarcodeScanPopup = false;
        }));
        public CameraScanner()
        {
            // Loads the children declared in the XAML.
            InitializeComponent();

        }
    }
}
