/*
 * Declares write operations for Realm objects: create, update, and delete by string id, long id or
 * entity, each taking an optional Realm that defaults to null.
 */
using System.Linq.Expressions;
using PropertyChanged;
using Realms;

namespace SELROZO.Anywhere.DataService
{
    public interface IRepository<TEntity> where TEntity : RealmObject
    {
        void Create(TEntity entity, Realm realm = null);
        void Update(TEntity entity, Realm realm = null);
        void Delete(string id, Realm realm = null);
        void Delete(long id, Realm realm = null);
        void Delete(TEntity entity, Realm realm = null);
   }
}
