namespace SELROZO.Anywhere.Core.Messaging
{
    /// <summary>
    /// Used to update a Shell TabItem's state via custom Enum values.
    /// https://github.com/xamarin/Xamarin.Forms.Samples/blob/790aa2a60cac70e4fa04dd8c9335e1c6bf14ab5c/AppShellSample/AppShellSample/AppShell.xaml.cs#L60
    /// </summary>
    public class TabItemChange<TEnum> where TEnum : struct
    {
        /// <summary>
        /// Identifies the tab by an enum value rather than a title. TEnum must be a value type.
        /// </summary>
        public bool Enabled { get; set; }
        public TEnum TabType { get; set; }
    }
}
