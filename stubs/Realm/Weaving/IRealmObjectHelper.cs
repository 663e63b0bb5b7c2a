// Stand-in for Realm (Realms.Weaving): the helper a woven model class carries.
namespace Realms.Weaving
{
    public interface IRealmObjectHelper
    {
        IRealmObjectBase CreateInstance();

        /// <summary>Called once the instance is managed: copies its backing fields into the store.</summary>
        void CopyToRealm(IRealmObjectBase instance, bool update, bool skipDefaults);

        bool TryGetPrimaryKeyValue(IRealmObjectBase instance, out RealmValue value);
    }
}
