/*
 * Process-wide key/value store reached through a single Instance, where a successful typed read
 * removes the entry so each value is consumed once.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Common.Helpers
{
    public class ParameterHelper
    {
        public static ParameterHelper Instance { get; }

        static ParameterHelper()
        {
            Instance = new ParameterHelper();
        }

        private ParameterHelper()
        {
        }

        private readonly IDictionary<string, object> _parameters = new Dictionary<string, object>();

        public T GetParameter<T>(string key)
        {
            // A missing key or a wrong type both give default(T); a wrong-type entry stays stored.
            if (!_parameters.ContainsKey(key))
            {
                return default;
            }

            var parameterToReturn = _parameters[key];
            if (parameterToReturn is T)
            {
                var castedResult = (T)parameterToReturn;
                _parameters.Remove(key);

                return castedResult;
            }

            return default;
        }

        public bool TryGetParameter<T>(string key, out T parameter)
        {
            // Presence is checked before GetParameter, because that call removes a matching entry.
            var isPresent = _parameters.TryGetValue(key, out var storedValue) && storedValue is T;
            parameter = GetParameter<T>(key);
            if (!isPresent)
            {
                return false;
            }

            return true;
        }

        public void SetParameter<T>(string key, T parameter)
        {
            // Setting an existing key overwrites it.
            _parameters[key] = parameter;
        }

        public void Clear()
        {
            _parameters.Clear();
        }
    }
}
