/*
 * Provides generic read access to Realm entities that carry a string Id. GetQueryable builds a
 * query from an optional filter, ordering, skip and take, and GetAll and GetById run that query.
 */
using SELROZO.Anywhere.DataService.Models;
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SELROZO.Anywhere.DataService
{
    public class ReadOnlyRepository<TEntity> : IReadOnlyRepository<TEntity>
        where TEntity : RealmObject, IEntity
    {
        protected readonly RealmConfiguration _realmConfiguration;

        public ReadOnlyRepository(RealmConfiguration realmConfiguration)
        {
            _realmConfiguration = realmConfiguration;
        }

        protected virtual IQueryable<TEntity> GetQueryable(
            Expression<Func<TEntity, bool>> filter = null,
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            int? skip = null,
            int? take = null)
        {

            // Each call opens a Realm instance from the shared configuration, and the query stays
            // lazy until it is enumerated.
            IQueryable<TEntity> query = Realm.GetInstance(_realmConfiguration).All<TEntity>();

            if (filter != null)
            {
                query = query.Where(filter);
            }

            if (orderBy != null)
            {
                query = orderBy(query);
            }

            // The steps apply in the order filter, ordering, skip, take, so skip 10 with take 5
            // returns items 11 to 15 of the filtered, sorted set.
            if (skip.HasValue)
            {
                query = query.Skip(skip.Value);
            }

            if (take.HasValue)
            {
                query = query.Take(take.Value);
            }

            return query;
        }

        public IEnumerable<TEntity> GetAll(
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            int? skip = null,
            int? take = null)
        {
            // ToList materializes the results, so callers get a list rather than a live query.
            return GetQueryable(null, orderBy, skip, take).ToList();
        }

        public TEntity GetById(string id)
        {
            // Returns null when no entity has the given id.
            return GetQueryable(q => q.Id == id).FirstOrDefault();
        }
    }
}
