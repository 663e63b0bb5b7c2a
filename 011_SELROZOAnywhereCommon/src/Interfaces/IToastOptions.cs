using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public enum ToastType
    {
        Success,
        Warning,
        Error,
        Info
    }

    public enum ToastDuration
    {
        Long,
        Regular
    }

    public enum ToastPosition
    {
        Top,
        Center,
        Bottom,
        TopCenter = Top
    }

    public interface IToastOptions
    {
        /// <summary>
        /// Gets or sets the margin style.
        /// </summary>
        Thickness Margin { get; set; }

        /// <summary>
        /// Gets or sets the padding style.
        /// </summary>
        Thickness Padding { get; set; }

        /// <summary>
        /// The enum that determines the various toast types.
        /// </summary>
        ToastType ToastType { get; }

        /// <summary>
        /// The enum that determines the position of the snackbar.
        /// </summary>
        ToastPosition Position { get; }

        /// <summary>
        /// The duration in milliseconds the snackbar will display its content.
        /// </summary>
        double Duration { get; }

        /// <summary>
        /// Font size, in device-independent units (1/160 of an inch), for the ToastText.
        /// Also affects the size of the ActionButton (if there are any actions set)
        /// </summary>
        double FontSize { get; }

        /// <summary>
        /// A Bool value that determines whether the Toast can use the parent page's
        /// TabBar height, if applicable, to determine a bottom Position of the Toast.
        /// Default value is true, set to false to ignore existing TabBar.
        /// </summary>
        bool PositionAboveTabs { get; }

        /// <summary>
        /// A Bool value that determines whether the Toast is automatically canceled after a Duration timeout.
        /// Default value is true, set to false to require manual cancellation.
        /// </summary>
        bool AutoDismiss { get; }

        /// <summary>
        /// Gets or sets a value indicating whether touches outside the 
        /// MaterialSnackbar is blocked while the Toast is opened.
        /// </summary>
        bool BlockTouches { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the MaterialSnackbar should show
        /// its progress indicator.
        /// </summary>
        bool ShowProgressIndicator { get; }
    }
}
