/*
 * Formats a Color as a hex string, either #RRGGBB or #AARRGGBB with alpha first.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Extensions
{
    public static class ColorExtensions
    {
        public static string ToHex(this Color color)
        {
            // Components run from 0 to 1 and are truncated, not rounded: 0.5 × 255 = 127.5 becomes
            // 127, printed as 7F.
            var red = (int)(color.R * 255);
            var green = (int)(color.G * 255);
            var blue = (int)(color.B * 255);
            return $"#{red:X2}{green:X2}{blue:X2}";
        }

        public static string ToAlphaHex(this Color color)
        {
            var red = (int)(color.R * 255);
            var green = (int)(color.G * 255);
            var blue = (int)(color.B * 255);
            var alpha = (int)(color.A * 255);
            return $"#{alpha:X2}{red:X2}{green:X2}{blue:X2}";
        }
    }
}
