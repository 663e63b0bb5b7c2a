using System.Windows.Input;

namespace SELROZO.Anywhere.Core.Interfaces
{
	/// <summary>
	/// Command typed.
	/// </summary>
	public interface ICommand<in T> : ICommand
	{
		void Execute(T parameter);
	}
}
