// Stand-in for 010's SocketMobileScanner (a Socket Mobile Bluetooth barcode scanner): the barcodes are the text
// driver's `scan` lines; once opened (Init) the scanner reports each one through OnScan, until it is closed.
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Host.Services
{
    public class TextDriverScanner : IBarcodeScanner
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Manufacturer => Name;

        public bool IsConnected { get; set; }

        public event EventHandler<string> OnScan;

        public Task<bool> Init()
        {
            IsConnected = true;
            return Task.FromResult(true);
        }

        public Task<bool> Close()
        {
            IsConnected = false;
            return Task.FromResult(true);
        }

        public void Scan(string barcode)
        {
            if (IsConnected)
            {
                OnScan?.Invoke(this, barcode);
            }
        }
    }
}
