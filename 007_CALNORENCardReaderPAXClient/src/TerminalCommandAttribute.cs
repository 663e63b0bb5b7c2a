/*
 * Class attribute naming a command code and, optionally, the reply type that SendRequest
 * deserializes into.
 */
using System;

namespace CALNOREN.Card.Reader.PAX.Client
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TerminalCommandAttribute : Attribute
    {
        /// <summary>
        /// Leaves ResponseType null, which SendRequest treats as send only.
        /// </summary>
        public TerminalCommandAttribute(string command)
        {
            Command = command;
        }

        public TerminalCommandAttribute(string command, Type responseType)
        {
            Command = command;
            ResponseType = responseType;
        }

        public string Command { get; set; }

        public Type ResponseType { get; set; }
    }
}
