/*
 * Wraps a Realm write transaction so callers can commit it, then release it through Dispose, which
 * also drops the wrapper's reference to the transaction.
 */
using Realms;
using System;

namespace SELROZO.Anywhere.DataService
{
 
    public class DataServiceTransaction : IDisposable
    {
        private Transaction _transaction;
        
        public DataServiceTransaction(Transaction transaction)
        {
            _transaction = transaction;
        }

        public void Commit()
        {
            _transaction.Commit();
        }

        public void Dispose()
        {
            _transaction.Dispose();
            _transaction = null;
        }
    }

}
