// Stand-in for Realm (Realms.Transaction): a write transaction. Commit saves the file; Dispose without Commit rolls back.
namespace Realms
{
    public class Transaction : IDisposable
    {
        private RealmStore _store;

        internal Transaction(RealmStore store)
        {
            _store = store;
        }

        public void Commit()
        {
            if (_store == null)
                throw new InvalidOperationException("The transaction has already been committed or disposed.");

            _store.Commit();
            _store = null;
        }

        public void Dispose()
        {
            _store?.Rollback();
            _store = null;
        }
    }
}
