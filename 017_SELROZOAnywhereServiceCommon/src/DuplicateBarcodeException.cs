using System;

namespace SELROZO.Anywhere.Service.Common
{
    /// <summary>
    /// Represents a condition where the application encounters a duplicate barcode and must throw an error
    /// instead of processing as expected.
    ///
    /// This exception is encoded with the specific barcode that was detected to be a duplicate.
    /// </summary>
    public class DuplicateBarcodeException : Exception
    {
        public DuplicateBarcodeException(string barcode) { Barcode = barcode; }
        public string Barcode { get; }
    }
}
