/*
 * Command contract with typed asynchronous execution and manual CanExecute change notification.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace SELROZO.Anywhere.Core.Interfaces
{
	/// <summary>
	/// Asynchronous command typed.
	/// </summary>
	public interface IAsyncCommand<T> : ICommand
	{
		Task ExecuteAsync(T parameter);

		void RaiseCanExecuteChanged();
	}
}
