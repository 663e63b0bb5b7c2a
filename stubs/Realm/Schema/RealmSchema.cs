// Stand-in for Realm (Realms.Schema): the list of model types an assembly declares.
namespace Realms.Schema
{
    public class RealmSchema
    {
        private static readonly HashSet<Type> _defaultTypes = new HashSet<Type>();

        public static void AddDefaultTypes(IEnumerable<Type> types)
        {
            lock (_defaultTypes)
            {
                foreach (var type in types)
                    _defaultTypes.Add(type);
            }
        }
    }
}
