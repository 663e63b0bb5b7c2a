/*
 * Base view model for the shell app; subclasses must supply an async menu command that takes a
 * string.
 */
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Core.ViewModels
{
    public abstract class ShellAppBaseViewModel : NavigationViewModel
    {
        public abstract IAsyncCommand<string> MenuItemCommand { get; }
    }
}
