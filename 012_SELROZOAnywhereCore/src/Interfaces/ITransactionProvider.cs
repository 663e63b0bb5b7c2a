/*
 * Contract that asynchronously returns the transaction history as a sequence.
 */
using CALNOREN.Card.Reader.Core.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface ITransactionProvider
    {
        Task<IEnumerable<ITransaction>> GetTransactionHistory();
    }

}
