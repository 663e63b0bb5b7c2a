/*
 * Paired contract for registering and unregistering the implementer's events.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IHandleEvents
    {
        void RegisterEvents();
        void UnRegisterEvents();
    }
}
