/*
 * Contract that passes a view model its parameter; TParameter is contravariant.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{    
	public interface IViewModel<in TParameter>
	{
		void Prepare(TParameter parameter);
	}
}
