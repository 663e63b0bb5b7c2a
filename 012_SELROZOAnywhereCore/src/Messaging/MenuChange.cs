namespace SELROZO.Anywhere.Core.Messaging
{
    /// <summary>
    /// Used to update a Shell TabItem's state.
    /// https://github.com/xamarin/Xamarin.Forms.Samples/blob/790aa2a60cac70e4fa04dd8c9335e1c6bf14ab5c/AppShellSample/AppShellSample/AppShell.xaml.cs#L60
    /// </summary>
    public class MenuChange
    {
        /// <summary>
        /// Same shape as MenuItemChange. The types stay separate so each message reaches only its
        /// own subscribers.
        /// </summary>
        public bool Enabled { get; set; }
        public string Title { get; set; }
    }
    
    /// <summary>
    /// Used to update a flyout item's state.
    /// </summary>
    public class MenuItemChange
    {
        /// <summary>
        /// Flyout counterpart of MenuChange, delivered through MenuItemChangeMessage.
        /// </summary>
        public bool Enabled { get; set; }
        public string Title { get; set; }
    }
}
