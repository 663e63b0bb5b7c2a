/*
 * Adds write operations to the read-only repository. Each method takes an optional Realm, so
 * several operations can share the caller's open instance; otherwise it opens one from the
 * configuration. Realm requires these changes to happen inside a write transaction, such as one
 * opened through DbContext.Write or BeginWrite.
 */
using SELROZO.Anywhere.DataService.Models;
using Realms;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SELROZO.Anywhere.DataService
{
    public class Repository<TEntity> : ReadOnlyRepository<TEntity>, IRepository<TEntity>
        where TEntity : RealmObject, IEntity
    {
        public Repository(RealmConfiguration realmConfiguration) : base(realmConfiguration)
        {
        }

        public void Create(TEntity entity, Realm realm = null)
        {
            if(realm == null)
            {
                realm = Realm.GetInstance(_realmConfiguration);
            }

            // Without the update flag, Add fails if an object with the same primary key already
            // exists.
            realm.Add(entity);
        }

        public void Delete(string id, Realm realm = null)
        {
            if (realm == null)
            {
                realm = Realm.GetInstance(_realmConfiguration);
            }

            // Find looks up the entity by primary key, and a missing id is ignored rather than
            // treated as an error.
            TEntity entity = realm.Find<TEntity>(id);

            if (entity != null)
                Delete(entity, realm);
        }

        public void Delete(long id, Realm realm = null)
        {
            if (realm == null)
            {
                realm = Realm.GetInstance(_realmConfiguration);
            }

            // This overload serves entities whose primary key is an integer.
            TEntity entity = realm.Find<TEntity>(id);

            if (entity != null)
                Delete(entity, realm);
        }

        public void Delete(TEntity entity, Realm realm = null)
        {
            if (realm == null)
            {
                realm = Realm.GetInstance(_realmConfiguration);
            }

            realm.Remove(entity);
        }

        public void Update(TEntity entity, Realm realm = null)
        {
            if (realm == null)
            {
                realm = Realm.GetInstance(_realmConfiguration);
            }

            // Passing true makes Add an upsert: an existing object with the same primary key is
            // overwritten, and otherwise a new one is inserted.
            realm.Add(entity, true);
        }
    }
}
