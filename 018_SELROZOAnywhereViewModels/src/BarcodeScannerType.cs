/*
 * Lists the barcode scanner kinds the view models can name; only one exists.
 */
namespace SELROZO.Anywhere.ViewModels
{
    public enum BarcodeScannerType
    {
        SocketMobile
    }
}
