/*
 * Contract for key-based storage of strings, booleans and class-typed objects, plus a device
 * unique identifier.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IPersist
    {
        string GetDeviceUniqueIdentifier();

        string GetValue(string key);

        T GetValue<T>(string key) where T : class;

        bool GetBooleanValue(string key);

        void SetValue(string key, string value);

        void SetValue<T>(string key, T obj) where T : class;

        void SetBooleanValue(string key, bool value);
    }
}
