/*
 * Two sound channels, where No1 is 0 and No2 is 1, not 1 and 2.
 */
namespace ElviVanWrapper
{
    public enum SoundChannel
    {
        No1,
        No2
    }
}
