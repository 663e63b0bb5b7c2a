/*
 * Command contract whose parameterless execution returns a task, with manual CanExecute change
 * notification.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync();

        void RaiseCanExecuteChanged();
    }

}
