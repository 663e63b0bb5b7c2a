using System.Threading.Tasks;
using System;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IBarcodeScanner
    {
        event EventHandler<string> OnScan;

        /// <summary>
        /// Unique id of the barcode scanner that this class will use.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Name of the barcode scanner that this class will use.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Manufacturer of the barcode scanner that this class will use.
        /// </summary>
        string Manufacturer { get;}

        

        bool IsConnected { get; set; }

        /// <summary>
        /// Initialize the barcode scanner on the register
        /// </summary>
        Task<bool> Init();

        Task<bool> Close();
    }
}
