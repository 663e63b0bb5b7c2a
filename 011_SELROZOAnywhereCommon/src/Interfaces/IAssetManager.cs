/*
 * Contract returning a named file's entire contents as one string.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IAssetManager
    {
        string ReadAllText(string filename);
    }
}
