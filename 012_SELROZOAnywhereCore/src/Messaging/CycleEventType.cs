/*
 * Lifecycle event kinds; Start, Sleep and Resume are aliases with the same values 0, 1 and 2.
 */
namespace SELROZO.Anywhere.Core.Messaging
{
    public enum CycleEventType
    {
        OnStart,
        OnSleep,
        OnResume,
        Start = OnStart,
        Sleep = OnSleep,
        Resume = OnResume
    }
}
