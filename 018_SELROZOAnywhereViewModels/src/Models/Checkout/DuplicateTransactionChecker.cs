/*
 * Records EMV card reads in a shared instance, keyed by their encrypted track data, so that a read
 * of the same data can be recognised when it arrives again; entries can be removed one by one or
 * cleared together.
 */
using CALNOREN.Card.Reader.Core.Models;
using System.Collections.Generic;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public sealed class DuplicateTransactionChecker
    {
        private readonly IDictionary<string, EmvData> _emvTransactions = new Dictionary<string, EmvData>();

        public DuplicateTransactionChecker() {}

        static DuplicateTransactionChecker()
        {
            Instance = new DuplicateTransactionChecker();
        }

        public static DuplicateTransactionChecker Instance { get; }

        internal bool Add(EmvData data)
        {
            // TryAdd returns false and keeps the stored entry when the same encrypted track data
            // is already recorded, which signals a repeat.
            return _emvTransactions.TryAdd(data.EncryptedTrackData, data);
        }

        internal void Remove(string track)
        {
            if (_emvTransactions.ContainsKey(track))
            {
                _emvTransactions.Remove(track);
            }
        }

        internal void Clear()
        {
            _emvTransactions.Clear();
        }
    }
}
