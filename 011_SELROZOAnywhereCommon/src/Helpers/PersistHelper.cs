/*
 * Extension methods that store a bool, string or decimal through the static Persister under a key
 * and return the same value, so they chain into assignments. Persister must be set before any
 * call.
 */
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class PersistHelper
    {
        public static IPersist Persister { get; set; }

        public static bool SetPersister(this bool value, string key)
        {
            Persister.SetBooleanValue(key, value);

            return value;
        }

        public static string SetPersister(this string value, string key)
        {
            Persister.SetValue(key, value);

            return value;
        }

        public static decimal SetPersister(this decimal value, string key)
        {
            // The decimal is stored as its current-culture text.
            Persister.SetValue(key, $"{value}");

            return value;
        }
    }
}
