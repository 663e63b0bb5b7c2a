/*
 * Plain holder for a command name and a version string, with an empty constructor.
 */
namespace CALNOREN.Card.Reader.PAX.Client.Models.Common
{
    public class CommandResponse
    {
        public CommandResponse()
        {
        }

        public string Command { get; set; }

        public string Version { get; set; }
    }
}
