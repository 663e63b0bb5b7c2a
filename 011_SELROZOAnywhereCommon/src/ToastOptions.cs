/*
 * Carries the display settings for one toast of a fixed type, with defaults of bottom position,
 * duration 2000, font size 16, placement above tabs and automatic dismissal.
 */
using SELROZO.Anywhere.Common.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common
{
    public class ToastOptions : IToastOptions
    {
        /// <summary>
        /// Get-only, so the type is set only through the constructor.
        /// </summary>
        public ToastType ToastType { get; }
        public bool BlockTouches { get; set; }
        public bool ShowProgressIndicator { get; set; }
        public ToastPosition Position { get; set; } = ToastPosition.Bottom;
        public double Duration { get; set; } = 2000;
        public double FontSize { get; set; } = 16;
        public bool PositionAboveTabs { get; set; } = true;
        public bool AutoDismiss { get; set; } = true;
        public Thickness Margin { get; set; } = new Thickness(0, 10, 0, 0);
        public Thickness Padding { get; set; } = new Thickness(0, 10, 0, 10);

        public ToastOptions(ToastType toastType)
        {
            ToastType = toastType;
        }
    }
}
