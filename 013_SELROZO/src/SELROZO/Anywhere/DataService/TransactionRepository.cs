/*
 * Binds the generic repository to the Models.Transaction entity, not to Realm's own Transaction
 * type.
 */
using SELROZO.Anywhere.DataService.Models;
using Realms;

namespace SELROZO.Anywhere.DataService
{
    public class TransactionRepository : Repository<Models.Transaction>
    {
        public TransactionRepository(RealmConfiguration configuration) : base(configuration)
        {
        }
    }
}
