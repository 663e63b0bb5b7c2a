/*
 * Contract with a single parameterless Setup call.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{

    public interface IPlatformSetup
    {
        void Setup();
    }

}
