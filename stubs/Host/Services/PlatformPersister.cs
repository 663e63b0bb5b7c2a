// Stand-in for 010's PlatformPersister (Android SharedPreferences "MSBANxt" and the SecureStorage vendor id): the
// values are kept in MSBANxt.json in FileSystem.AppDataDirectory, strings and booleans apart as Android keeps their
// types apart; a missing key reads "" (or false), setting a string to null removes it, and the device's unique
// identifier is made once and kept in the same file.
using Newtonsoft.Json;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;
using Dravilio.Logging.Common.Interfaces;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Host.Services
{
    public class PlatformPersister : IPersist
    {
        #region Private Members
        private IYuleLog _log;

        private const string SHARED_PREFERENCE_KEY = "MSBANxt";
        private const string DEVICE_UNIQUE_IDENTIFIER_KEY = "AppVendorID";

        private readonly object _lock = new object();
        private Preferences _preferences;

        #endregion

        public PlatformPersister()
        {
            _log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type", GetType() } });
        }

        #region Private Functions

        private class Preferences
        {
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();

            public Dictionary<string, bool> Booleans { get; set; } = new Dictionary<string, bool>();

            public Dictionary<string, string> Secure { get; set; } = new Dictionary<string, string>();
        }

        private string FilePath => Path.Combine(FileSystem.AppDataDirectory, SHARED_PREFERENCE_KEY + ".json");

        // Reads the file once; every change is written back at once, as SharedPreferences.Commit does.
        private T Edit<T>(Func<Preferences, T> edit, bool write)
        {
            lock (_lock)
            {
                if (_preferences == null)
                {
                    _preferences = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Preferences>(File.ReadAllText(FilePath)) ?? new Preferences()
                        : new Preferences();
                }

                var result = edit(_preferences);
                if (write)
                {
                    File.WriteAllText(FilePath, JsonConvert.SerializeObject(_preferences, Formatting.Indented));
                }

                return result;
            }
        }

        #endregion

        /// <summary>
        /// Retrieves the stored vendor identifier used as the device unique identifier.
        /// </summary>
        public string GetDeviceUniqueIdentifier()
        {
            return Edit(p => p.Secure.TryGetValue(DEVICE_UNIQUE_IDENTIFIER_KEY, out var uid) && !string.IsNullOrEmpty(uid) ? uid : null, false)
                ?? Edit(p => p.Secure[DEVICE_UNIQUE_IDENTIFIER_KEY] = Guid.NewGuid().ToString("N").Substring(0, 16), true);
        }

        /// <summary>
        /// Retrieves the value stored for the settings with the associated key as a Boolean
        /// </summary>
        public bool GetBooleanValue(string key)
        {
            try
            {
                return Edit(p => p.Booleans.TryGetValue(key, out var value) && value, false);
            }
            catch (Exception e)
            {
                _log.Error(() => "PlatformPersister.GetBooleanValue(string) Warning: Failed to get bool value with key {0} with the exception: {1}", e, new()
                {
                    {"Key",key}
                });
                ClearSharedPreferences();
            }

            return false;
        }

        /// <summary>
        /// Retrieves the value stored for the settings with the associated key as a string.
        /// </summary>
        public string GetValue(string key)
        {
            try
            {
                return Edit(p => p.Strings.TryGetValue(key, out var value) ? value : string.Empty, false);
            }
            catch (Exception e)
            {
                _log.Error(() => "PlatformPersister.GetValue(string) Warning: Failed to get string value with key {0} with the exception {1}:", e, new()
                {
                    {"Key",key}
                });
                ClearSharedPreferences();
            }

            return string.Empty;
        }

        /// <summary>
        /// Retrieves the value stored for the settings with the associated key as in out type T.
        /// </summary>
        public T GetValue<T>(string key) where T : class
        {
            var retVal = GetValue(key);
            return retVal == null ? null : SerializationHelper.InflateObject<T>(retVal);
        }

        /// <summary>
        /// Sets the value stored for the settings with the associated key as a Boolean
        /// </summary>
        public void SetBooleanValue(string key, bool value)
        {
            try
            {
                Edit(p => p.Booleans[key] = value, true);
            }
            catch (Exception e)
            {
                _log.Error(() => "PlatformPersister.SetBooleanValue(string, bool) Error: Failed to set bool value with key,value ({0},{1}) with the exception: {2}", e, new()
                {
                    {"Key",key},
                    {"Value",value.ToString()}
                });
                ClearSharedPreferences();
            }
        }

        /// <summary>
        /// Sets the application setting with the associated value to the value passed in; null removes the key.
        /// </summary>
        public void SetValue(string key, string value)
        {
            try
            {
                Edit(p =>
                {
                    if (value == null)
                    {
                        return p.Strings.Remove(key);
                    }

                    p.Strings[key] = value;
                    return true;
                }, true);
            }
            catch (Exception e)
            {
                _log.Error(() => "PlatformPersister.SetValue(string, string) Error: Failed to set string value with key,value ({0},{1}) with the exception: {2}", e, new()
                {
                    {"Key",key},
                    {"Value",value}
                });
                ClearSharedPreferences();
            }
        }

        /// <summary>
        /// Sets the application setting with the associated value to the value passed in.
        /// </summary>
        public void SetValue<T>(string key, T obj) where T : class
        {
            var value = SerializationHelper.FlattenObject(obj);
            SetValue(key, value);
        }

        private void ClearSharedPreferences()
        {
            lock (_lock)
            {
                _preferences = new Preferences();
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(_preferences, Formatting.Indented));
            }
        }
    }
}
