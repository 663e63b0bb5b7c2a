using System.Collections.Generic;
using System.Threading.Tasks;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a card reader that keeps a history of its transactions.
    /// </summary>
    public interface ITransactionProvider<T> where T : ITransaction
    {
        Task<IEnumerable<T>> GetTransactionHistory();
    }
}
