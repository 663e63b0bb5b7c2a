/*
 * Deep-copies an object by a Json.NET round trip, deserializing to its runtime type so a derived
 * class survives; only what Json.NET serializes is carried over.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class CopyHelper
    {
        public static T DeepCopy<T>(T item) where T : ISerializable
        {
            var json = JsonConvert.SerializeObject(item);
            T copy = (T)JsonConvert.DeserializeObject(json, item?.GetType() ?? typeof(T));

            return copy;
        }
    }
}
