namespace SELROZO.Anywhere.Core.Messaging
{
    /// <summary>
    /// Used to update a Shell TabItem's state.
    /// https://github.com/xamarin/Xamarin.Forms.Samples/blob/790aa2a60cac70e4fa04dd8c9335e1c6bf14ab5c/AppShellSample/AppShellSample/AppShell.xaml.cs#L60
    /// </summary>
    public class TabChange
    {
        /// <summary>
        /// Enabled flag and title for one tab update, sent in TabChangeMessage.
        /// </summary>
        public bool Enabled { get; set; }
        public string Title { get; set; }
    }
}
