using System;
using System.Threading.Tasks;
using Android.Content;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;
using Dravilio.Logging.Common.Interfaces;
using Xamarin.Essentials;
using Application = Android.App.Application;
using Settings = Android.Provider.Settings;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    public class PlatformPersister : IPersist
    {
        #region Private Members
        private IYuleLog _log;

        private const string SHARED_PREFERENCE_KEY = "MSBANxt";
        private const string DEVICE_UNIQUE_IDENTIFIER_KEY = "SELROZOAnywhereUniqueDeviceIdentifierKey";

        #endregion

        public PlatformPersister()
        {
            _log = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type",GetType() } });
        }

        #region Private Functions

        private ISharedPreferences _preferences;

        private ISharedPreferences Preferences
        {
            get
            {
                var preferences = _preferences ?? (_preferences = Application.Context?.GetSharedPreferences(SHARED_PREFERENCE_KEY, FileCreationMode.Private));

                if (preferences == null)
                {
                    _log.Error(() => "PlatformSettings.GetValue(string) Error: Unable to gain access to SharePreferences, may be attempting access before application has fully loaded.");
                }

                return preferences;
            }
        }
        #endregion


        /// <summary>
        /// Retrieves the stored vendor identifier used as the device unique identifier.
        /// </summary>
        /// <returns></returns>
        public string GetDeviceUniqueIdentifier()
        {
            return Task.Run(() => PrepareVendorIdentifier()).GetAwaiter().GetResult();
        }

        private async Task<string> PrepareVendorIdentifier()
        {
            try
            {
                var uid = await SecureStorage.GetAsync("AppVendorID");
                if (string.IsNullOrEmpty(uid))
                {
                    uid = Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
                    await SecureStorage.SetAsync("AppVendorID", uid);
                }
                return uid;
            }
            catch (Exception e)
            {
                return Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
            }
        }

        /// <summary>
        /// Retrieves the value stored for the settings with the associated key as a Boolean
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool GetBooleanValue(string key)
        {
            var retVal = false;

            try
            {
                var context = Application.Context;

                if (Preferences != null)
                {
                    var resourceId = context.Resources.GetIdentifier(key, "bool", context.PackageName);
                    var defaultValue = resourceId != 0 && context.Resources.GetBoolean(resourceId);

                    retVal = Preferences.GetBoolean(key, defaultValue);
                }
            }
            catch (Exception e)
            {
                _log.Error(() => "PlatformPersister.GetBooleanValue(string) Warning: Failed to get bool value from shared preference with key {0} with the exception: {1}", e, new()
                {
                    {"Key",key}
                });

                try
                {
                    //reset the value to protect from cycle
                    SetBooleanValue(key, false);
                    retVal = false;
                }
                catch (Exception ex)
                {
                    _log.Error(() => "PlatformPersister.GetBooleanValue(string) Error: Failed to get bool value reset value for shared pref {0} with the exception: {1}", ex, new()
                    {
                        {"Key",key}
                    });
                    ClearSharedPreferences();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Retrieves the value stored for the settings with the associated key as a string.
        /// </summary>
        /// <param name="key">The key of the value stored under in the Application Settings.</param>
        /// <returns>The string value stored for the key specified</returns>
        public string GetValue(string key)
        {
            try
            {

                if(Preferences != null)
                { 
                    return Preferences.GetString(key, string.Empty);
                }
            }
            catch (Exception e)
            {

                _log.Error(() => "PlatformPersister.GetValue(string) Warning: Failed to get string value from shared preference with key {0} with the exception {1}:", e, new()
                {
                    {"Key",key}
                });

                try
                {
                    //reset the value to protect from cycle
                    SetValue(key, String.Empty);

                }
                catch (Exception ex)
                {
                    _log.Error(() => "PlatformPersister.GetValue(string) Error: Failed to get string value reset value for shared pref {0} with the exception:", ex, new()
                    {
                        {"Key",key}
                    });
                    ClearSharedPreferences();
                }
            }
            return string.Empty; 
        }

        /// <summary>
        /// Retrieves the value stored for the settings with the associated key as in out type T.
        /// </summary>
        /// <typeparam name="T">A type who's value will be inflated from the value stored in the settings for the given key.</typeparam>
        /// <param name="key">The key of the value stored under in the Application Settings.</param>
        /// <returns>The object value stored for the key specified</returns>
        public T GetValue<T>(string key) where T : class
        {
            var retVal = GetValue(key);
            return retVal == null ? null : SerializationHelper.InflateObject<T>(retVal);
        }

        /// <summary>
        /// Sets the value stored for the settings with the associated key as a Boolean
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetBooleanValue(string key, bool value)
        {
            try
            {
                if (Preferences != null)
                {
                    Preferences.Edit().PutBoolean(key, value).Commit();
                }
            }
            catch (Exception e)
            {
                _log.Error(() => "PlatformPersister.SetBooleanValue(string, bool) Error: Failed to set bool value from shared preference with key,value ({0},{1}) with the exception: {2}", e, new()
                {
                    {"Key",key},
                    {"Value",value.ToString()}
                });

                ClearSharedPreferences();
            }
        }

        /// <summary>
        /// Sets the application setting with the associated value to the value passed in.
        /// </summary>
        /// <param name="key">The key of the value stored under in the Application Settings.</param>
        /// <param name="value">The string value to be stored in the settings for the key specified</param>
        public void SetValue(string key, string value)
        {
            try
            {
                if(Preferences != null)
                {
                    Preferences.Edit().PutString(key, value).Commit();
                }   
            }
            catch (Exception e)
            {
                _log.Error(() => "PlatformPersister.SetValue(string, string) Error: Failed to set string value from shared preference with key,value ({0},{1}) with the exception: {2}", e, new()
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
        /// <typeparam name="T">A type who's value will be deflated and stored in application settings</typeparam>
        /// <param name="key">The key of the value stored under in the Application Settings.</param>
        /// <param name="obj">The object to be stored in the settings for the key specified</param>
        public void SetValue<T>(string key, T obj) where T : class
        {
            var value = SerializationHelper.FlattenObject(obj);
            SetValue(key, value);
        }

        private void ClearSharedPreferences()
        {
            _preferences = null;
            Preferences.Edit().Clear().Commit();
        }
    }
}
