/*
 * Requires a readable and writable string Id; Transaction implements it, TransactionItem does not.
 */
using Realms;

namespace SELROZO.Anywhere.DataService
{
    public interface IEntity
    {
        string Id { get; set; }
    }
}
