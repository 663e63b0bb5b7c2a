/*
 * Contract with a single parameterless Register call.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface INavigationMapper
    {
        void Register();        
    }
}
