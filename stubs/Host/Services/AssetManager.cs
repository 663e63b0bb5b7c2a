// Stand-in for 010's AssetManager (the Android package's assets): the assets ship in the Assets folder beside this
// program.
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.Host.Services
{
    public class AssetManager : IAssetManager
    {
        public string ReadAllText(string filename)
        {
            string returnContents;
            try
            {
                returnContents = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", filename));
            }
            catch (Exception e)
            {
                throw new FileNotFoundException("There was a problem loading the document. Please refer to SylaTra website for related documentation." + e.Message);
            }

            return returnContents;
        }
    }
}
