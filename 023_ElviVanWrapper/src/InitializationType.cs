/*
 * Has a single member, Command, with value 0, so default(InitializationType) equals Command.
 */
namespace ElviVanWrapper
{
    public enum InitializationType
    {
        Command
    }
}
