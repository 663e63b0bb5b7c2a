// The loaders QAOptions.2's code-built InitializeComponent calls by name; the bodies are QAOptions.3's
// EnvironmentItemTemplate and BusyOverlayTemplate.
namespace SELROZO.Anywhere.Views.Modals
{
    public partial class QAOptions
    {
        private object LoadEnvironmentTemplate() => new EnvironmentItemTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();

        private object LoadBusyContentTemplate() => new BusyOverlayTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();
    }
}
