/*
 * Normalizes barcode text: outer whitespace is trimmed, tabs, carriage returns and line feeds are
 * removed anywhere, and null becomes an empty string.
 */
using System;

namespace SELROZO.Anywhere.ViewModels.Helpers
{
    public static class BarcodeHelper
    {
        public static string PrepBarcode(this string barcode)
        {
            return barcode?.Trim().Replace("\t", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty) ?? string.Empty;
        }
    }
}
