/*
 * Declares a read contract for Realm objects; GetAll takes an optional ordering function and
 * optional skip and take counts, all defaulting to null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using PropertyChanged;
using Realms;

namespace SELROZO.Anywhere.DataService
{
    public interface IReadOnlyRepository<TEntity> where TEntity : RealmObject
    {
        IEnumerable<TEntity> GetAll(Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null, int? skip = null, int? take = null);

    }
}
