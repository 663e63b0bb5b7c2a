using System;
using System.Threading.Tasks;
using CALNOREN.Card.Reader.Core;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Supported Card reader
    /// </summary>
    public class SupportedCardReader : Notifier
    {
        /// <summary>
        /// Reader name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// True if bluetooth.
        /// </summary>
        public bool IsBluetooth { get; set; }

        /// <summary>
        /// True if we check if the device has permissions
        /// </summary>
        public Func<bool> CheckPermissions { get; set; } = () => true;

        /// <summary>
        /// external reader
        /// </summary>
        public bool IsExternal { get; set; }

        /// <summary>
        /// External reader port;
        /// </summary>
        public int DefaultPort { get; set; }

        /// <summary>
        /// Quest reader
        /// </summary>
        public bool IsQuest { get; set; }

        /// <summary>
        /// Quest terminal id
        /// </summary>
        public string TerminalID { get; set; }

        /// <summary>
        /// Quest Api Key
        /// </summary>
        public string QuestAPIKey { get; set; }

        /// <summary>
        /// Action to take when connecting to the reader based on the card reader's type.
        /// </summary>
        public Func<CardReader, Task> FactoryMethod { get; set; }
    }
}
