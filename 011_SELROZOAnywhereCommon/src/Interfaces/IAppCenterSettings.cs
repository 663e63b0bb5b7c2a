/*
 * Contract exposing one read-only app secret string.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IAppCenterSettings
    {
        string AppSecret { get; }
    }
}
