// The loaders QAOptions.InitializeComponent.cs's code-built InitializeComponent calls by name; the bodies are QAOptions.EnvironmentAndBusyTemplates.cs's
// EnvironmentItemTemplate and BusyOverlayTemplate.
namespace SELROZO.Anywhere.Views.Modals
{
    public partial class QAOptions
    {
        private object LoadEnvironmentTemplate() => new EnvironmentItemTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();

        private object LoadBusyContentTemplate() => new BusyOverlayTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate();
    }
}
