/*
 * Builds one Realm configuration and shares it with the transaction and shift repositories. It
 * offers two ways to write: Write runs an action inside a short-lived Realm instance, while
 * BeginWrite returns a transaction that the caller must commit and dispose.
 */
using SELROZO.Anywhere.DataService.Models;
using Realms;
using System;

namespace SELROZO.Anywhere.DataService
{
    public class DbContext
    {
        private RealmConfiguration _realmConfiguration;

        public DbContext()
        {
            _realmConfiguration = new RealmConfiguration()
            {
                MigrationCallback = (migration, version) =>
                {
                    
                }
            };

            // Both repositories receive the same configuration object, so they open the same
            // Realm.
            TransactionRepository = new TransactionRepository(_realmConfiguration);
            ShiftRepository = new ShiftRepository(_realmConfiguration);
        }

        public TransactionRepository TransactionRepository { get; }
        public ShiftRepository ShiftRepository { get; }

        public void Write(Action action)
        {
            using (var realm = Realm.GetInstance(_realmConfiguration))
            {
                realm.Write(action);
            }
        }

        public DataServiceTransaction BeginWrite()
        {
            return new DataServiceTransaction(Realm.GetInstance(_realmConfiguration).BeginWrite());
        }
    }
}
