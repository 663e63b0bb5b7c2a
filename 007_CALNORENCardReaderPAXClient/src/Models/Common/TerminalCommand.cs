/*
 * Abstract root of every command and reply, holding command name and version at Field indices -4
 * and -3.
 */
namespace CALNOREN.Card.Reader.PAX.Client.Models.Common
{
    public abstract class TerminalCommand
    {
        [Field(-4)]
        public string Command { get; set; }

        [Field(-3)]
        public string Version { get; set; }
    }
}
